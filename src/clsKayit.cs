using System;

namespace AK_D2
{
    /// <summary>
    /// One record read from the pen (KalemHaberlesme.KayitListesi).
    /// </summary>
    public class clsKayit
    {
        public string tomID;
        public int tipID;
        public DateTime tarih;
    }

    /// <summary>
    /// One record read from the Zenvoro pen: the touched tag, the time and the pen's number.
    /// </summary>
    public class clsKayit2
    {
        public string TomId { get; set; }
        public DateTime Zaman { get; set; }
        public int KalemNo { get; set; }

        public clsKayit2(string tomId, DateTime zaman, int kalemNo)
        {
            TomId = tomId;
            Zaman = zaman;
            KalemNo = kalemNo;
        }
    }

    /// <summary>
    /// One tag taught to, or read from, the pen's tag table; tipID is two digits, e.g. "01".
    /// </summary>
    public class clsTOM
    {
        public string tomID;
        public string tipID;
    }

    public delegate void SetTextCallback(string text);
}
