using System;

namespace AK_D2
{
    /// <summary>
    /// A hexadecimal number held as its text, as the pen frames use it: "012C" is 300 and its
    /// bytes are 01 2C. An odd number of digits gets a leading zero, so "5" is the byte 05.
    /// </summary>
    public class Hex
    {
        private readonly string deger;

        public Hex(string hexText)
        {
            deger = hexText.Trim().ToUpperInvariant();
            if (deger.Length % 2 == 1)
                deger = "0" + deger;
        }

        /// <summary>
        /// The value written with the given number of bytes: Hex(10, 1) is "0A".
        /// </summary>
        public Hex(uint value, int width)
        {
            deger = value.ToString("X").PadLeft(width * 2, '0');
        }

        public uint ToUInt()
        {
            return Convert.ToUInt32(deger, 16);
        }

        public byte[] ToBytes()
        {
            byte[] baytlar = new byte[deger.Length / 2];
            for (int i = 0; i < baytlar.Length; i++)
                baytlar[i] = Convert.ToByte(deger.Substring(i * 2, 2), 16);
            return baytlar;
        }

        public override string ToString()
        {
            return deger;
        }
    }

    public static class Conversion
    {
        public static uint HexToUInt(string hexText)
        {
            return new Hex(hexText).ToUInt();
        }
    }
}
