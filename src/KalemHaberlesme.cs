/*
 * Talks to a device over a serial port using framed commands. Each frame is AA AA, a command byte,
 * parameter bytes, and a final byte that is the sum of the command and parameter bytes cut to
 * eight bits. Most public methods follow one sequence: reopen the port, clear both buffers, send
 * ten single zero bytes and drop anything they provoke, write the command with RTS raised only
 * during the write, sleep a fixed time, and read whatever has arrived. bytToHex turns the reply
 * bytes into upper-case hex text, and every length and content check works on that text, usually
 * comparing its first twelve characters with the echoed command. Results come back through out or
 * ref parameters plus a status text that reads "OK" on success. TomListesiGetir, KayitListesi and
 * TomListesiCek instead expect the caller to have opened the port and leave it open, while
 * KayitOku opens and closes the port itself.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace AK_D2
{
    /// <summary>
    /// Holds only static members, so calls share no state except the SerialPort each caller passes
    /// in. The methods differ mainly in the command byte, the reply length they require and which
    /// hex characters of the reply they decode.
    /// </summary>
    public class KalemHaberlesme
    {
        /// <summary>
        /// Turns each byte into two upper-case hex characters, so the text is always twice the byte
        /// count. For example, { 0xAA, 0x0A } becomes "AA0A". Every reply length check below
        /// counts these characters, not bytes.
        /// </summary>
        public static string bytToHex(byte[] bfr)
        {
            // The capacity is only a starting size for the builder; the final length comes from
            // the two characters appended per byte.
            StringBuilder builder = new StringBuilder(bfr.Length * 3);
            foreach (byte b in bfr)
                builder.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            return builder.ToString().ToUpper();
        }

        /// <summary>
        /// Wraps Hex parsing. KayitOku, TomSayisiSorgula and KayitListesi call this one, while
        /// KalemAra and KayitSayisiGetir call Conversion.HexToUInt instead.
        /// </summary>
        private static uint HexToUInt(string p)
        {
            return new Hex(p).ToUInt();
        }

        /// <summary>
        /// Wraps Hex formatting of a number; KalemNoKaydet calls it with 1 as the second argument
        /// and keeps only the first byte that Hex yields from the result.
        /// </summary>
        private static string UIntToHex(uint klmNo, int p)
        {
            return (new Hex(klmNo, p).ToString());
        }

        
        /// <summary>
        /// Kalemden bilgir tarihi ve saati çeker
        /// </summary>
        /// <param name="portum">ilgili port nesnesi</param>
        /// <param name="tarih">Okunan Tarih</param>
        /// <param name="saat">Okunan Saat</param>
        /// <returns>Basarili ise true dondurur, hataMesaji OK yada hata mesaji olur</returns>
        public static bool SaatTarihOku(SerialPort portum,out string tarih, out string saat,out string hataMesaji)
        {
            // Gonder holds the single zero byte of the preamble, and Giden holds the six-byte 06
            // command frame.
            byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek dizi
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Reply = "";

            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header AA
            Giden[1] = 0xAA;    //Header AA
            Giden[2] = 0x06;    //Komut 06
            Giden[3] = 0x06;    //Parametre
            Giden[4] = 0x06;    //Parametre
            // Worked checksum for this frame: 0x06 + 0x06 + 0x06 = 0x12.
            Giden[5] = 0x12;    //Checksum=(Komut+Parametre0+Parametre1+...)

            // A failure of this first Open is ignored, for example when the port is already open.
            // Close and Open then run in that order, so the port ends up freshly opened either
            // way, and only a failure of that second pair is reported.
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port Hatası";
                tarih = "00.00.0000";
                saat = "00:00:00";
                return false;
            }
            // Both buffers are cleared so that leftovers from an earlier exchange are not read as
            // this reply.
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            // Preamble: ten single zero bytes, each followed by a 20 ms wait. Any bytes that come
            // back are read and thrown away, so the input buffer is empty before the real command
            // goes out.
            for (int i = 0; i < 10; i++)
            {
                // RTS is raised for the write and lowered right after it while DTR stays high; the
                // same pattern wraps most writes in this class.
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            // The reply is whatever has arrived after 40 ms. Bytes that come later are not part of
            // Reply and stay in the input buffer.
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            // 26 hex characters are 13 bytes: the six-byte echo plus at least seven more, of which
            // six are read below. When nothing arrived, Reply is still empty and also ends up
            // here.
            if (Reply.Length < 26)
            {
                hataMesaji = "Kalemden eksik data geldi!!!.";
                tarih = "00.00.0000";
                saat = "00:00:00";
                portum.Close();
                return false;
            }
            // The reply must begin with the exact command frame echoed back, AA AA 06 06 06 12 as
            // hex text.
            if (Reply.Substring(0, 12) == "AAAA06060612")
            {
                try
                {
                    // Each reply byte's hex text is read as decimal digits: a year byte 0x25 gives
                    // "25" and so the year 2025, and a month byte 0x12 gives month 12. A byte
                    // whose text contains A–F makes Convert.ToInt32 throw, and an impossible date
                    // makes the DateTime constructor throw; both land in the catch.
                    // ToShortDateString formats with the current culture.
                    tarih = new DateTime(Convert.ToInt32("20" + Reply.Substring(12, 2)), Convert.ToInt32(Reply.Substring(14, 2)), Convert.ToInt32(Reply.Substring(16, 2))).ToShortDateString();
                    // Hour, minute and second are copied as their hex text without any check, so
                    // bytes 0x09 0x30 0x05 give "09:30:05".
                    saat = Reply.Substring(18, 2) + ":" + Reply.Substring(20, 2) + ":" + Reply.Substring(22, 2);
                    portum.Close();
                    hataMesaji = "OK";
                    return true;
                }
                catch (Exception)
                {
                    hataMesaji = "Date Time Sorunu";
                    tarih = "00.00.0000";
                    saat = "00:00:00";
                    portum.Close();
                    return false;
                }
            }
            else
            {
                hataMesaji = "Gelen veride yanlış içerik";
                tarih = "00.00.0000";
                saat = "00:00:00";
                portum.Close();
                return false;
            }
        }


        /// <summary>
        /// Sets the device clock. It parses saatTarih, packs its fields into a ten-byte 02 frame,
        /// and accepts a reply of at least 13 bytes that begins AA AA 02.
        /// </summary>
        public static bool SaatTarihYaz(SerialPort portum,string saatTarih,out string hataMesaji)
        {
            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            byte[] nihai;
            string Reply;   //Gelen cevap
            DateTime tarih;
            tarih = new DateTime();
            Gonder = new byte[1];
            Giden = new byte[10];
            nihai = new byte[1];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x02;    //Komut 
            Giden[3] = 0x00;    //Parametre 
            Giden[4] = 0x00;    //Parametre 
            Giden[5] = 0x00;    //Parametre 
            Giden[6] = 0x00;    //Parametre 
            Giden[7] = 0x00;    //Parametre 
            Giden[8] = 0x00;    //Parametre 
            Giden[9] = 0x00;    //Checksum=(Komut+Parametre0+Parametre1+...)
            // Convert.ToDateTime parses with the current culture, so the formats it accepts depend
            // on the machine's settings. A parse failure returns false before the port is touched.
            try
            {
                tarih = Convert.ToDateTime(saatTarih);
            }
            catch (Exception)
            {
                hataMesaji = "Yanlış zaman gonderimi";
                saatTarih = "00.00.0000 00:00:00";
                return false;
            }
            // Only the last two digits of a four-digit year are sent: 2024 gives "24".
            Hex year = new Hex(tarih.Year.ToString().Substring(2, 2));
            nihai = year.ToBytes();
            Giden[3] = nihai[0];
            // Each field's decimal text, for example month 7 as "7" or minute 45 as "45", is
            // passed to Hex, and only the first byte it yields goes into the frame. SaatTarihOku
            // reads these fields back by treating each byte's hex text as decimal digits.
            Hex month = new Hex(tarih.Month.ToString());
            nihai = month.ToBytes();
            Giden[4] = nihai[0];
            Hex day = new Hex(tarih.Day.ToString());
            nihai = day.ToBytes();
            Giden[5] = nihai[0];
            Hex hour = new Hex(tarih.Hour.ToString());
            nihai = hour.ToBytes();
            Giden[6] = nihai[0];
            Hex minu = new Hex(tarih.Minute.ToString());
            nihai = minu.ToBytes();
            Giden[7] = nihai[0];
            Hex sec = new Hex(tarih.Second.ToString());
            nihai = sec.ToBytes();
            Giden[8] = nihai[0];
            // The byte cast keeps the low eight bits, so the checksum wraps. With parameter bytes
            // 24 12 31 23 59 59 in hex, 0x02 + 0x24 + 0x12 + 0x31 + 0x23 + 0x59 + 0x59 = 0x13E,
            // which becomes 0x3E.
            byte toplam = (byte)(Giden[2] + Giden[3] + Giden[4] + Giden[5] + Giden[6] + Giden[7] + Giden[8]);
            Giden[9] = toplam;
            // Same reopen sequence as SaatTarihOku: the first Open may fail silently, and the
            // Close and Open that follow decide success.
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                saatTarih = "";
                hataMesaji = "Port Hatası";
                saatTarih = "00.00.0000 00:00:00";
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            // Same ten-byte zero preamble as the other commands, draining anything it provokes
            // before the 02 frame is written.
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            // At least 13 bytes are required, although only the first nine are used below.
            if (Reply.Length < 26)
            {
                hataMesaji = "Kalemden Gelen Veri Eksik";
                saatTarih = "";
                portum.Close();
                return false;
            }
            // Only the header and the command byte are compared here, not the parameters or the
            // checksum.
            if (Reply.Substring(0, 6) == "AAAA02")
            {
                try
                {
                    // The echoed parameter bytes are rearranged as text into day.month.20year
                    // hour:minute:second. Hex text "241231235959" starting at character 6 gives
                    // "31.12.2024 23:59:59".
                    saatTarih = Reply.Substring(10, 2) + "." + Reply.Substring(8, 2) + ".20" + Reply.Substring(6, 2) + " " + Reply.Substring(12, 2) + ":" + Reply.Substring(14, 2) + ":" + Reply.Substring(16, 2);
                    portum.Close();
                    hataMesaji = "OK";
                    return true;
                }
                catch (Exception)
                {
                    saatTarih = "";
                    hataMesaji = "Date Time Sorunu";
                    portum.Close();
                    return false;
                }
            }
            else
            {
                hataMesaji = "Gelen veride yanlış içerik";
                saatTarih = "";
                portum.Close();
                return false;
            }
        }


        /// <summary>
        /// Asks the device for its number with command 08 and decodes the byte that follows the
        /// echoed frame into kalemNo; every failure sets kalemNo to 0.
        /// </summary>
        public static bool KalemAra(SerialPort portum,ref uint kalemNo,out string hataMesaji)
        {
            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x08;    //Komut 
            Giden[3] = 0x08;    //Parametre 
            Giden[4] = 0x08;    //Parametre 
            // Worked checksum for this frame: 0x08 × 3 = 0x18.
            Giden[5] = 0x18;    //Checksum=(Komut+Parametre0+Parametre1+...)
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                kalemNo = 0;
                hataMesaji = "Port Sorunu";
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            // 16 hex characters are eight bytes: the six-byte echo, the number byte and at least
            // one more.
            if (Reply.Length < 16)
            {
                kalemNo = 0;
                hataMesaji = "Eksik Data";
                portum.Close();
                return false;
            }
            if (Reply.Substring(0, 12) == "AAAA08080818")
            {
                try
                {
                    // Only characters 12–13, the byte right after the echoed frame, are decoded. A
                    // reply "AAAA0808081805…" yields the number from "05".
                    kalemNo = Conversion.HexToUInt(Reply.Substring(12, 2));
                    hataMesaji = "OK";
                    portum.Close();
                    return true;
                }
                catch (Exception)
                {

                    kalemNo = 0;
                    // The message includes the two raw hex characters that failed to decode.
                    hataMesaji = "ID hatası. ID 1<ID<255 olamalı gelen ID: " + Reply.Substring(12, 2);
                    portum.Close();
                    return false;
                }
            }
            else
            {
                // Any other start of the reply, including a partial echo, gives this message.
                hataMesaji = "Tanımsız data geldi";
                kalemNo = 0;
                portum.Close();
                return false;
            }

        }


        /// <summary>
        /// Reads a two-byte count with command 07, then sends command 0B on the same open port
        /// before closing it. Success is reported only after both writes, and kayitSayisi holds the
        /// count from the first reply.
        /// </summary>
        public static bool KayitSayisiGetir(SerialPort portum,ref int kayitSayisi, out string hataMesaji)
        {

            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x07;    //Komut 
            Giden[3] = 0x07;    //Parametre 
            Giden[4] = 0x07;    //Parametre 
            // Worked checksum for this frame: 0x07 × 3 = 0x15.
            Giden[5] = 0x15;    //Checksum=(Komut+Parametre0+Parametre1+...)
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port acilamadı";
                kayitSayisi = 0;
                portum.Close();
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            // The reply must be exactly nine bytes (18 hex characters): the six-byte echo, two
            // count bytes and one more. Anything shorter or longer fails.
            if (Reply.Length<18)
            {
                hataMesaji = "Eksik data geldi";
                kayitSayisi = 0;
                portum.Close();
                return false;
            }
            if (Reply.Length > 18)
            {
                hataMesaji = "Fazla data geldi";
                kayitSayisi = 0;
                portum.Close();
                return false;
            }
            if (Reply.Substring(0, 12) == "AAAA07070715")
            {
                try
                {
                    // Characters 12–15 hold the two count bytes after the echo; a conversion error
                    // lands in the catch and sets kayitSayisi to 0.
                    kayitSayisi = Convert.ToInt32(Conversion.HexToUInt(Reply.Substring(12, 4)));
                    hataMesaji = "OK";
                }
                catch (Exception)
                {

                    hataMesaji = "date time sorunu";
                    kayitSayisi = 0;
                    portum.Close();
                    return false;
                }
            }
            else
            {
                hataMesaji = "date time sorunu";
                kayitSayisi = 0;
                portum.Close();
                return false;
            }
            // This point is reached only when the count was decoded. The 0B frame is sent without
            // the zero-byte preamble or buffer clearing, and its checksum is 0x0B × 3 = 0x21.
            Giden[0] = 0xAA;    //Header =0xAA
            Giden[1] = 0xAA;    //Header =0xAA
            Giden[2] = 0x0B;    //Komut =0x0B
            Giden[3] = 0x0B;    //Parametre
            Giden[4] = 0x0B;    //Parametre
            Giden[5] = 0x21;    //Checksum=(Komut+Parametre0+Parametre1+...)
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            // The result below does not depend on this reply: OK is returned whether or not bytes
            // arrive.
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            portum.Close();
            hataMesaji = "OK";
            return true;
        }

        /// <summary>
        /// Reads an identifier with command 09 and returns it as eight hex characters, without
        /// converting it to a number.
        /// </summary>
        public static bool TomIdOku(SerialPort portum,out string tomID,out string hataMesaji)
        {
            byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x09;    //Komut 
            Giden[3] = 0x09;    //Parametre 
            Giden[4] = 0x09;    //Parametre 
            // Worked checksum for this frame: 0x09 × 3 = 0x1B.
            Giden[5] = 0x1B;    //Checksum=(Komut+Parametre0+Parametre1+...)
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                tomID = "";
                hataMesaji = "Port Hatası";
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            // Only 16 characters are required, but the identifier needs characters 12–19. A reply
            // of 16 to 19 characters passes this check, then makes Substring throw, which the
            // catch reports.
            if (Reply.Length < 16)
            {
                tomID = "";
                hataMesaji = "Eksik data";
                portum.Close();
                return false;
            }
            if (Reply.Substring(0, 12) == "AAAA0909091B")
            {
                try
                {
                    // The four bytes after the echoed frame are kept as hex text, for example
                    // "0A1B2C3D".
                    tomID = Reply.Substring(12, 8);
                    hataMesaji = "OK";
                    portum.Close();
                    return true;
                }
                catch (Exception)
                {
                    tomID = "";
                    // Characters 12–13 exist whenever the length check passed, so building this
                    // message cannot throw.
                    hataMesaji = "Tanımsız Data " + Reply.Substring(12, 2);
                    portum.Close();
                    return false;
                }
            }
            else
            {
                hataMesaji = "Tanımsız Data " + Reply;
                tomID = "";
                portum.Close();
                return false;
            }
        }
        /// <summary>
        /// Registers one tag in the device by running four exchanges on one open port: command 07,
        /// a single zero byte, command 13, and an eleven-byte 01 frame carrying tomSira, tomID and
        /// tomTur. Each earlier step is judged by reply length alone, and the final step accepts a
        /// reply that begins AA AA 01.
        /// </summary>
        public static bool TomAta(SerialPort portum,string tomSira, string tomTur, string tomID,out string hataMesaji)
        {
            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            byte[] Komut;      //ID atama komutu
            byte[] islenmis;      //Donusturulmus bayt
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Komut = new byte[11];
            islenmis = new byte[1];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x07;    //Komut 
            Giden[3] = 0x07;    //Parametre 
            Giden[4] = 0x07;    //Parametre 
            // Same 07 frame as in KayitSayisiGetir; here only the length of its reply matters, not
            // the count inside it.
            Giden[5] = 0x15;    //Checksum=(Komut+Parametre0+Parametre1+...)
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port Hatası";
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            // Exactly nine bytes are required before the next step; their content is not compared.
            if (Reply.Length<18)
            {
                hataMesaji = "Eksik Data";
                portum.Close();
                return false;
            }
            if (Reply.Length > 18)
            {
                hataMesaji = "Fazla Data";
                portum.Close();
                return false;
            }
            else
            {
                // A single zero byte is sent, and exactly one byte must come back. If nothing
                // arrives, Reply keeps the previous 18-character reply, and the check below
                // reports too much data.
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                if (Reply.Length<2)
                {
                    hataMesaji = "Eksik Data";
                    portum.Close();
                    return false;
                }
                if (Reply.Length > 2)
                {
                    hataMesaji = "Fazla Data";
                    portum.Close();
                    return false;
                }
                else
                {
                    Giden[0] = 0xAA;    //Header 
                    Giden[1] = 0xAA;    //Header 
                    Giden[2] = 0x13;    //Komut 
                    Giden[3] = 0x13;    //Parametre 
                    Giden[4] = 0x13;    //Parametre 
                    // Worked checksum for this frame: 0x13 × 3 = 0x39.
                    Giden[5] = 0x39;    //Checksum=(Komut+Parametre0+Parametre1+...)
                    portum.DtrEnable = true;
                    portum.RtsEnable = true;
                    portum.Write(Giden, 0, Giden.Length);
                    portum.DtrEnable = true;
                    portum.RtsEnable = false;
                    Thread.Sleep(40);
                    if (portum.BytesToRead > 0)
                    {
                        int byteSayi = portum.BytesToRead;
                        byte[] gelen = new byte[byteSayi];
                        portum.Read(gelen, 0, byteSayi);
                        Reply = bytToHex(gelen);
                    }
                    // Exactly eleven bytes (22 hex characters) must come back for command 13
                    // before the tag frame is built.
                    if (Reply.Length<22)
                    {
                        hataMesaji = "Eksik Data";
                        portum.Close();
                        return false;
                    }
                    if (Reply.Length > 22)
                    {
                        hataMesaji = "Fazla Data";
                        portum.Close();
                        return false;
                    }
                    else
                    {
                        Komut[0] = 0xAA;    //Header 
                        Komut[1] = 0xAA;    //Header 
                        Komut[2] = 0x01;    //Komut 
                        Komut[3] = 0x00;    //Parametre 
                        Komut[4] = 0x00;    //Parametre 
                        Komut[5] = 0x00;    //Parametre 
                        Komut[6] = 0x00;    //Parametre 
                        Komut[7] = 0x00;    //Parametre 
                        Komut[8] = 0x00;    //Parametre 
                        Komut[9] = 0x01;    //Parametre 
                        // Bytes 3–4 come from tomSira, bytes 5–8 from tomID and byte 9 from
                        // tomTur, each pair of characters going through Hex. tomSira needs at
                        // least four characters, tomID eight and tomTur two; shorter strings make
                        // Substring throw ArgumentOutOfRangeException, which this method does not
                        // catch.
                        Komut[10] = 0x00;    //Checksum=(Komut+Parametre0+Parametre1+...)
                        Hex data = new Hex(tomSira.Substring(0, 2));
                        islenmis = data.ToBytes();
                        Komut[3] = islenmis[0];
                        Hex data1 = new Hex(tomSira.Substring(2, 2));
                        islenmis = data1.ToBytes();
                        Komut[4] = islenmis[0];
                        Hex data2 = new Hex(tomID.Substring(0, 2));
                        islenmis = data2.ToBytes();
                        Komut[5] = islenmis[0];
                        Hex data3 = new Hex(tomID.Substring(2, 2));
                        islenmis = data3.ToBytes();
                        Komut[6] = islenmis[0];
                        Hex data4 = new Hex(tomID.Substring(4, 2));
                        islenmis = data4.ToBytes();
                        Komut[7] = islenmis[0];
                        Hex data5 = new Hex(tomID.Substring(6, 2));
                        islenmis = data5.ToBytes();
                        Komut[8] = islenmis[0];
                        Hex data6 = new Hex(tomTur.Substring(0, 2));
                        islenmis = data6.ToBytes();
                        Komut[9] = islenmis[0];
                        // The checksum is the command byte plus the seven parameter bytes, cut to
                        // eight bits. For parameter bytes 00 01 1A 2B 3C 4D 01, they sum to 0xD0,
                        // and adding 0x01 gives 0xD1.
                        byte toplam = (byte)(Komut[2] + Komut[3] + Komut[4] + Komut[5] + Komut[6] + Komut[7] + Komut[8] + Komut[9]);
                        Komut[10] = toplam;
                        portum.DtrEnable = true;
                        portum.RtsEnable = true;
                        portum.Write(Komut, 0, Komut.Length);
                        portum.DtrEnable = true;
                        portum.RtsEnable = false;
                        Thread.Sleep(40);
                        if (portum.BytesToRead > 0)
                        {
                            int byteSayi = portum.BytesToRead;
                            byte[] gelen = new byte[byteSayi];
                            portum.Read(gelen, 0, byteSayi);
                            Reply = bytToHex(gelen);
                        }
                        // If no bytes arrive after the 01 frame, Reply still holds the
                        // 22-character reply to command 13 and is judged by its first six
                        // characters instead.
                        if (Reply.Substring(0, 6) == "AAAA01")
                        {
                            try
                            {
                                portum.Close();
                                // On success, the message carries the full reply text followed by
                                // OK.
                                hataMesaji = Reply + " OK";
                                return true;
                            }
                            catch (Exception)
                            {
                                hataMesaji = "ID Tanımlarken hata oldu";
                                portum.Close();
                                return false;
                            }
                        }
                        else
                        {
                            hataMesaji = "Tanımsız Data";
                            portum.Close();
                            return false;
                        }
                    }

                }
            }
        }



        /// <summary>
        /// Writes every clsTOM in tomlar into the device in list order, numbering them from 1, and
        /// counts in olan how many 01 frames got a reply starting AA AA 01. Replies to the steps
        /// before each 01 frame are read but not checked. The method returns true whenever the port
        /// opened, however many tags failed.
        /// </summary>
        internal static bool TomOgret(SerialPort portum,List<clsTOM> tomlar, ProgressBar progressBar1, Label lbl,out int olan)
        {
            // olanlar counts accepted tags during the loop; olan is assigned from it only after
            // the loop ends.
            int olanlar=0;
            olan = 0;
            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            byte[] Komut;      //ID atama komutu
            byte[] islenmis;      //Donusturulmus bayt
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Komut = new byte[11];
            islenmis = new byte[1];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x07;    //Komut 
            Giden[3] = 0x07;    //Parametre 
            Giden[4] = 0x07;    //Parametre 
            Giden[5] = 0x15;    //Checksum=(Komut+Parametre0+Parametre1+...)
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                olan = 0;
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            // Unlike the single-command methods, DTR and RTS are set once here, and RTS stays high
            // for the whole loop; it is lowered only after the last tag.
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            for (int i = 0; i < tomlar.Count; i++)
            {
                // The progress bar moves one step per tag before that tag is sent. The label shows
                // the zero-based index, so the first tag shows "0".
                progressBar1.PerformStep();
                lbl.Text = i.ToString();
                // Refresh repaints the label immediately instead of waiting for a paint message,
                // since the loop keeps the thread busy with Thread.Sleep between writes.
                lbl.Refresh();
                // Per-tag preamble: ten zero bytes 20 ms apart, with any answer drained.
                for (int xs = 0; xs < 10; xs++)
                {
                    portum.Write(Gonder, 0, Gonder.Length);
                    Thread.Sleep(20);
                    if (portum.BytesToRead > 0)
                    {
                        int byteSayi = portum.BytesToRead;
                        byte[] gelen = new byte[byteSayi];
                        portum.Read(gelen, 0, byteSayi);
                    }
                }
                Thread.Sleep(20);
                portum.Write(Giden, 0, Giden.Length);
                Thread.Sleep(40);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                // A single zero byte follows, as in TomAta, but the length of its reply is not
                // checked here.
                portum.Write(Gonder, 0, Gonder.Length);
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                Giden[0] = 0xAA;    //Header 
                Giden[1] = 0xAA;    //Header 
                Giden[2] = 0x13;    //Komut 
                Giden[3] = 0x13;    //Parametre 
                Giden[4] = 0x13;    //Parametre 
                Giden[5] = 0x39;    //Checksum=(Komut+Parametre0+Parametre1+...)
                portum.Write(Giden, 0, Giden.Length);
                Thread.Sleep(40);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                Komut[0] = 0xAA;    //Header 
                Komut[1] = 0xAA;    //Header 
                Komut[2] = 0x01;    //Komut 
                Komut[3] = 0x00;    //Parametre 
                Komut[4] = 0x00;    //Parametre 
                Komut[5] = 0x00;    //Parametre 
                Komut[6] = 0x00;    //Parametre 
                Komut[7] = 0x00;    //Parametre 
                Komut[8] = 0x00;    //Parametre 
                Komut[9] = 0x01;    //Parametre 
                Komut[10] = 0x00;    //Checksum=(Komut+Parametre0+Parametre1+...)
                // The position i + 1 becomes four hex digits split into two bytes. For i = 26, 27
                // is "1B", padded to "001B", giving "00" for byte 3 and "1B" for byte 4. From
                // 65536 on, the text has five digits, PadLeft adds nothing, and only the first
                // four digits are used.
                Hex data = new Hex((i+1).ToString("X").PadLeft(4, '0').Substring(0, 2));
                islenmis = data.ToBytes();
                Komut[3] = islenmis[0];
                Hex data1 = new Hex((i + 1).ToString("X").PadLeft(4, '0').Substring(2, 2));
                islenmis = data1.ToBytes();
                Komut[4] = islenmis[0];
                // Each tomID must hold at least eight characters; a shorter one makes Substring
                // throw out of the loop.
                Hex data2 = new Hex(tomlar[i].tomID.Substring(0, 2));
                islenmis = data2.ToBytes();
                Komut[5] = islenmis[0];
                Hex data3 = new Hex(tomlar[i].tomID.Substring(2, 2));
                islenmis = data3.ToBytes();
                Komut[6] = islenmis[0];
                Hex data4 = new Hex(tomlar[i].tomID.Substring(4, 2));
                islenmis = data4.ToBytes();
                Komut[7] = islenmis[0];
                Hex data5 = new Hex(tomlar[i].tomID.Substring(6, 2));
                islenmis = data5.ToBytes();
                Komut[8] = islenmis[0];
                // PadLeft lets a one-character tipID such as "5" be sent as "05", and an empty
                // tipID becomes "00".
                Hex data6 = new Hex(tomlar[i].tipID.PadLeft(2, '0').Substring(0, 2));
                islenmis = data6.ToBytes();
                Komut[9] = islenmis[0];
                // Same checksum rule as in TomAta: bytes 2–9 summed and wrapped at 256.
                byte toplam = (byte)(Komut[2] + Komut[3] + Komut[4] + Komut[5] + Komut[6] + Komut[7] + Komut[8] + Komut[9]);
                Komut[10] = toplam;
                // Only the answer to this tag's 01 command counts: a missing or short answer
                // leaves Reply without the AA AA 01 start.
                Reply = "";
                portum.Write(Komut, 0, Komut.Length);
                Thread.Sleep(40);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                // StartsWith is used rather than Substring, so a reply shorter than six
                // characters, including the empty one, simply fails the test.
                if (Reply.StartsWith("AAAA01"))
                {
                    try
                    {
                        olanlar++;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            // The port is opened once before the loop and closed once here, after the last tag.
            portum.Close();
            olan = olanlar;
            return true;
        }




        /// <summary>
        /// Fetches the next visit record with command 0C. It keeps asking until a reply of exactly
        /// 19 bytes (38 hex characters) arrives, and gives up after ten attempts without one. The
        /// port is closed after every attempt.
        /// </summary>
        public static bool KayitOku(SerialPort portum, ref uint kayitIndex, ref string tomID, ref uint tipID, ref DateTime kayitTarihi, out string hataMesaji)
        {
            Byte[] Gonder;      //Gonderilecek dizi
            string Reply;   //Gelen cevap
            // delay starts at 40 ms and becomes 80 ms once an attempt goes through the reopen
            // path; it is not set back within the call.
            int delay = 40;
            Gonder = new byte[6];
            // ilk marks that the next attempt can skip the reopen block. It turns false after each
            // write and back to true only when a reply of 18 to 38 characters arrives.
            bool ilk = true;
            Reply = "";
            int deneme = 0;
            while (Reply.Length != 38)
            {
                // deneme is compared before it is incremented, so attempts run with deneme 0
                // through 9 and the eleventh pass returns. The message reflects the last reply's
                // length, and the ref values keep whatever the last attempt left in them.
                if (deneme++ == 10)
                {
                    hataMesaji = Reply.Length < 38 ? "Eksik veri" : "Fazla veri";
                    return false;
                }
                Gonder[0] = 0xAA;    //Header 
                Gonder[1] = 0xAA;    //Header 
                Gonder[2] = 0x0C;    //Komut 
                Gonder[3] = 0x0C;    //Parametre 
                Gonder[4] = 0x0C;    //Parametre 
                Gonder[5] = 0x24;    //Checksum=(Komut+Parametre0+Parametre1+...)
                // After a reply shorter than 18 or longer than 38 characters, the next attempt
                // waits 80 ms and reopens the port, ignoring any failure there.
                if (ilk == false)
                {
                    delay = 80;
                    Thread.Sleep(delay);
                    try { portum.Open(); }
                    catch (Exception) { }
                    try
                    {
                        portum.Close();
                        portum.Open();
                    }
                    catch (Exception)
                    {

                    }
                }
                // When the previous attempt closed the port and the reopen block was skipped, the
                // port is opened here without a try, so an Open failure reaches the caller.
                if (portum.IsOpen == false)
                    portum.Open();
                ilk = false;
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                // Reply is replaced only when bytes arrive; otherwise it keeps the previous
                // attempt's text and is judged again.
                Thread.Sleep(delay);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                // A reply under 18 characters resets every ref value; the placeholder date text is
                // parsed with the current culture.
                if (Reply.Length < 18)
                {
                    hataMesaji = "Eksik veri";
                    kayitIndex = 0;
                    tomID = "";
                    tipID = 0;
                    kayitTarihi = Convert.ToDateTime("01.01.2000 01:01:01");
                    portum.Close();
                    portum.Dispose();
                }
                else if (Reply.Length > 38)
                {
                    hataMesaji = "Fazla veri";
                    kayitIndex = 0;
                    tomID = "";
                    tipID = 0;
                    kayitTarihi = Convert.ToDateTime("01.01.2000 01:01:01");
                    portum.Close();
                    portum.Dispose();
                }
                else
                {
                    // A reply of 18 to 38 characters closes the port and sets ilk, so the next
                    // attempt uses the plain Open below rather than the reopen block. Exactly 38
                    // characters also ends the while loop after this branch.
                    ilk = true;
                    portum.Close();
                    portum.Dispose();
                }
            }
            try
            {
                // Field positions in the 38-character reply: 12–15 record index, 16–23 tag
                // identifier kept as text, 24–25 type, 26–27 month, 28–29 day, 30–31 hour and
                // 32–33 minute.
                kayitIndex = HexToUInt(Reply.Substring(12, 4));
                tomID = Reply.Substring(16, 8);
                tipID = HexToUInt(Reply.Substring(24, 2));
                // Only the month goes through HexToUInt; day, hour and minute are used as their
                // hex text. The year is the current year and the seconds are 00.
                // Convert.ToDateTime parses the dotted text with the current culture, so a culture
                // with a different date order reads it differently or throws.
                kayitTarihi = Convert.ToDateTime(Reply.Substring(28, 2) + "." + HexToUInt(Reply.Substring(26, 2)) + "." + DateTime.Now.Year.ToString() + " " + Reply.Substring(30, 2) + ":" + Reply.Substring(32, 2) + ":00");
                hataMesaji = "OK";
                return true;
            }
            catch (Exception ex)
            {
                // Any parse failure returns false with every ref value reset; the port was already
                // closed inside the loop.
                hataMesaji = "Uyumsuz veri geldi" + Reply.Length + " (" + ex.Message + ")";
                kayitIndex = 0;
                tomID = "";
                tipID = 0;
                kayitTarihi = Convert.ToDateTime("01.01.2001 01:01:01");
                return false;
            }
        }



        /// <summary>
        /// Sends command 03 and succeeds only when the reply is exactly the nine bytes AA AA 03 03
        /// 03 09 03 03 06.
        /// </summary>
        public static bool KayitSil(SerialPort portum,out string hataMesaji)
        {
            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x03;    //Komut 
            Giden[3] = 0x03;    //Parametre 
            Giden[4] = 0x03;    //Parametre 
            // Worked checksum for this frame: 0x03 × 3 = 0x09.
            Giden[5] = 0x09;    //Checksum=(Komut+Parametre0+Parametre1+...)
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port Hatası";
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            if (Reply.Length < 18)
            {
                hataMesaji = "Eksik Data";
                portum.Close();
                return false;
            }
            if (Reply.Length > 18)
            {
                hataMesaji = "Fazla Data";
                portum.Close();
                return false;
            }
            // The whole reply text is compared: the six-byte echo followed by 03 03 06. A
            // nine-byte reply with any other content gets the same too-much-data message as an
            // overlong one.
            if (Reply == "AAAA03030309030306")
            {
                hataMesaji = "OK";
                portum.Close();
                return true;
            }
            else
            {
                hataMesaji = "Fazla Data";
                portum.Close();
                return false;
            }
        }


        /// <summary>
        /// Stores a number in the device with command 05, placing the same byte in both parameter
        /// positions.
        /// </summary>
        public static bool KalemNoKaydet(SerialPort portum,uint klmNo, out string hataMesaji)
        {
            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek komut
            byte[] Komut;      //Donusturulmus bayt
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Komut = new byte[1];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x05;    //Komut 
            Giden[3] = 0x00;    //Parametre 
            Giden[4] = 0x00;    //Parametre 
            Giden[5] = 0x00;    //Checksum=(Komut+Parametre0+Parametre1+...)
            // klmNo is formatted by UIntToHex and parsed again by Hex, and only the first byte of
            // that result is sent.
            Hex data = new Hex(UIntToHex(klmNo, 1));
            Komut = data.ToBytes();
            Giden[3] = Komut[0];
            Giden[4] = Komut[0];
            // The cast wraps the sum: with parameter byte 0x80, 0x05 + 0x80 + 0x80 = 0x105, which
            // gives checksum 0x05.
            byte toplam = (byte)(Giden[2] + Giden[3] + Giden[4]);
            Giden[5] = toplam;
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port Hatası";
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            // At least nine bytes must arrive, and only the header and command byte 05 are
            // compared after that.
            if (Reply.Length<18)
            {
                hataMesaji = "Eksik Data";
                portum.Close();
                return false;
            }
            if (Reply.Substring(0, 6) == "AAAA05")
            {
                portum.Close();
                hataMesaji = "OK";
                return true;
            }
            else
            {
                hataMesaji = "Tanımsız data";
                portum.Close();
                return false;
            }
        }

        

        /// <summary>
        /// Reads a two-byte count with command 0A, then sends command 0E on the same open port;
        /// both replies must be exactly nine bytes.
        /// </summary>
        public static bool TomSayisiSorgula(SerialPort portum, ref int tomSayisi, out string hataMesaji)
        {
            Byte[] Gonder;      //Gonderilecek dizi
            byte[] Giden;      //Gonderilecek dizi
            string Reply;   //Gelen cevap
            Gonder = new byte[1];
            Giden = new byte[6];
            Reply = "";
            Gonder[0] = 0;
            Giden[0] = 0xAA;    //Header 
            Giden[1] = 0xAA;    //Header 
            Giden[2] = 0x0A;    //Komut 
            Giden[3] = 0x0A;    //Parametre 
            Giden[4] = 0x0A;    //Parametre 
            // Worked checksum for this frame: 0x0A × 3 = 0x1E.
            Giden[5] = 0x1E;    //Checksum=(Komut+Parametre0+Parametre1+...)
            try { portum.Open(); }
            catch (Exception) { }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port Hatası";
                return false;
            }
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Gonder, 0, Gonder.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(20);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                }
            }
            Thread.Sleep(20);
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Giden, 0, Giden.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            Thread.Sleep(40);
            if (portum.BytesToRead > 0)
            {
                int byteSayi = portum.BytesToRead;
                byte[] gelen = new byte[byteSayi];
                portum.Read(gelen, 0, byteSayi);
                Reply = bytToHex(gelen);
            }
            if (Reply.Length < 18)
            {
                hataMesaji = "Eksik Veri";
                portum.Close();
                return false;
            }
            // For the 0A reply only the length is checked; the echoed frame is not compared before
            // the count is decoded.
            if (Reply.Length > 18)
            {
                hataMesaji = "Fazla Veri";
                portum.Close();
                return false;
            }
            else
            {
                try
                {
                    // tomSayisi is set here, so it keeps this count even if the 0E step below
                    // fails.
                    tomSayisi = Convert.ToInt32(HexToUInt(Reply.Substring(12, 4)));
                }
                catch (Exception)
                {
                    tomSayisi = 0;
                    hataMesaji = "Tanımsız Sayı";
                    return false;
                }
                // 0E follows without a new preamble or buffer clearing; its checksum is 0x0E × 3 =
                // 0x2A.
                Giden[0] = 0xAA;    //Header 
                Giden[1] = 0xAA;    //Header 
                Giden[2] = 0x0E;    //Komut 
                Giden[3] = 0x0E;    //Parametre 
                Giden[4] = 0x0E;    //Parametre 
                Giden[5] = 0x2A;    //Checksum=(Komut+Parametre0+Parametre1+...)
                portum.DtrEnable = true;
                portum.RtsEnable = true;
                portum.Write(Giden, 0, Giden.Length);
                portum.DtrEnable = true;
                portum.RtsEnable = false;
                Thread.Sleep(40);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                // Only the length of the 0E reply decides success. If nothing arrives, Reply keeps
                // the 18-character 0A reply and passes.
                if (Reply.Length<18)
                {
                    hataMesaji = "Eksik Veri";
                    portum.Close();
                    return false;
                }
                if (Reply.Length > 18)
                {
                    hataMesaji = "Fazla Veri";
                    portum.Close();
                    return false;
                }
                else
                {
                    portum.Close();
                    hataMesaji = "OK";
                    return true;
                }
            }
        }

        /// <summary>
        /// Fetches one tag entry with command 0F on a port the caller has already opened, and
        /// leaves the port open afterwards.
        /// </summary>
        public static bool TomListesiGetir(SerialPort portum,ref string tomSira,ref string tomID,ref string tomTip, out string hataMesaji)
        {
            Byte[] Gonder = new byte[6];      //Gonderilecek dizi
            string Reply;   //Gelen cevap
            Reply = "";
            // There is no reopen, buffer clearing or preamble here, so any bytes already waiting
            // are read as part of this reply.
            if (portum.IsOpen == false)
            {
                hataMesaji = "Port Kapalı";
                tomID = "";
                return false;
            }
            Gonder[0] = 0xAA;    //Header 
            Gonder[1] = 0xAA;    //Header 
            Gonder[2] = 0x0F;    //Komut 
            Gonder[3] = 0x0F;    //Parametre 
            Gonder[4] = 0x0F;    //Parametre 
            // Worked checksum for this frame: 0x0F × 3 = 0x2D.
            Gonder[5] = 0x2D;    //Checksum=(Komut+Parametre0+Parametre1+...)
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            portum.Write(Gonder, 0, Gonder.Length);
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            // The wait here is 25 ms, shorter than the 40 ms the single-command methods use before
            // reading.
            Thread.Sleep(25);
            if (portum.BytesToRead > 0)
            {
                try
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                    // Characters 16–23 give the identifier and 24–25 the type. A reply shorter
                    // than 26 characters makes Substring throw, and the catch reports undefined
                    // data.
                    tomID = Reply.Substring(16, 8);
                    tomTip = Reply.Substring(24, 2);
                    hataMesaji = "OK";
                    return true;
                }
                catch (Exception)
                {
                    tomID = "";
                    hataMesaji = "Tanımsız Data";
                    return false;
                }
            }
            else
            {
                hataMesaji = "Eksik Data";
                tomID = "";
                return false;
            }
        }


        /// <summary>
        /// Reads kytSys records in a row with command 0C on an already open port and appends each
        /// one that parses to kayitlar. It returns true whenever nothing throws outside the
        /// per-record try.
        /// </summary>
        internal static bool KayitListesi(SerialPort portum, List<clsKayit> kayitlar, int kytSys, ProgressBar progressBar1, Label lbl)
        {
            byte[] Gonder = new byte[6];      //Gonderilecek dizi
            string Reply;
            int delay = 40;
            // The maximum is one more than kytSys; the bar moves only for records that parse.
            progressBar1.Maximum = kytSys + 1;
            // RTS is raised once for the whole loop and lowered after it, as in TomOgret.
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            // There is no reopen, buffer clearing or retry between records: each request waits a
            // fixed 40 ms and takes whatever has arrived.
            for (int i = 0; i < kytSys; i++)
            {
                clsKayit kayit = new clsKayit();
                Reply = "";
                Gonder[0] = 0xAA;    //Header 
                Gonder[1] = 0xAA;    //Header 
                Gonder[2] = 0x0C;    //Komut 
                Gonder[3] = 0x0C;    //Parametre 
                Gonder[4] = 0x0C;    //Parametre 
                Gonder[5] = 0x24;    //Checksum=(Komut+Parametre0+Parametre1+...)
                portum.Write(Gonder, 0, Gonder.Length);
                Thread.Sleep(delay);
                if (portum.BytesToRead > 0)
                {
                    int byteSayi = portum.BytesToRead;
                    byte[] gelen = new byte[byteSayi];
                    portum.Read(gelen, 0, byteSayi);
                    Reply = bytToHex(gelen);
                }
                // A reply that is missing, too short or holds an invalid date is dropped: no
                // record is added, the label and progress bar do not move, and the loop goes on to
                // the next request.
                try
                {
                    kayit.tomID = Reply.Substring(16, 8);                
                    // Unlike KayitOku, this builds the date with the DateTime constructor rather
                    // than a culture-dependent parse. The year is the current year, the month goes
                    // through HexToUInt, day, hour and minute are their hex text read as decimal,
                    // and seconds are 0. Text such as "1A" makes Convert.ToInt32 throw.
                    kayit.tarih = new DateTime(DateTime.Now.Year, Convert.ToInt32(HexToUInt(Reply.Substring(26, 2))), Convert.ToInt32(Reply.Substring(28, 2)), Convert.ToInt32(Reply.Substring(30, 2)), Convert.ToInt32(Reply.Substring(32, 2)), 0);
                    kayit.tipID = (int)HexToUInt(Reply.Substring(24, 2));
                    // The label shows the number of the current request, counting from 1.
                    lbl.Text = (i + 1).ToString();
                    progressBar1.PerformStep();
                    kayitlar.Add(kayit);
                }
                catch (Exception)
                {

                }
            }
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            return true;
        }




        /// <summary>
        /// Requests tomSys tag entries with command 0F on an already open port and appends each
        /// parsed one to tomlar.
        /// </summary>
        internal static bool TomListesiCek(SerialPort portum, List<clsTOM> tomlar, int tomSys, ProgressBar progressBar1, Label lbl)
        {
            Byte[] Gonder = new byte[6];      //Gonderilecek dizi
            string Reply;   //Gelen cevap
            Reply = "";
            if (portum.IsOpen == false)
            {
                return false;
            }
            Gonder[0] = 0xAA;    //Header 
            Gonder[1] = 0xAA;    //Header 
            Gonder[2] = 0x0F;    //Komut 
            Gonder[3] = 0x0F;    //Parametre 
            Gonder[4] = 0x0F;    //Parametre 
            Gonder[5] = 0x2D;    //Checksum=(Komut+Parametre0+Parametre1+...)
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            // RTS stays high for the whole loop, and no preamble or buffer clearing happens
            // between entries.
            for (int i = 0; i < tomSys; i++)
            {
                portum.Write(Gonder, 0, Gonder.Length);
                // The progress bar steps once per request, before the reply is checked, so it
                // moves even when nothing comes back.
                progressBar1.PerformStep();
                Thread.Sleep(25);
                // When no bytes arrived within 25 ms, nothing is added and the loop moves on
                // without an error.
                if (portum.BytesToRead > 0)
                {
                    try
                    {
                        clsTOM tom = new clsTOM();
                        int byteSayi = portum.BytesToRead;
                        byte[] gelen = new byte[byteSayi];
                        portum.Read(gelen, 0, byteSayi);
                        Reply = bytToHex(gelen);
                        // Identifier from characters 16–23 and type from 24–25, the same positions
                        // TomListesiGetir uses.
                        tom.tomID = Reply.Substring(16, 8);
                        tom.tipID = Reply.Substring(24, 2);
                        tomlar.Add(tom);
                    }
                    catch (Exception ex)
                    {
                        // A reply too short to parse shows the exception text in a message box and
                        // stops the loop; tags added before it stay in tomlar.
                        MessageBox.Show(ex.Message);
                        return false;
                    }
                }
            }
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            return true;
        }
    }
}
