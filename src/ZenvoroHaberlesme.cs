/*
 * Drives a handheld recording pen over a caller-supplied SerialPort with a two-step handshake.
 * Each method sends a one-character command, waits a fixed time, and expects the pen to echo that
 * same character back; it then sends a confirmation frame ending in '!' and reads the answer. Each
 * method opens the port itself and closes it on its normal exit paths, so the caller only supplies
 * a port with its settings. Results come back through out/ref parameters plus a status text ("OK",
 * "Port Hatası", "Tanımsız Komut"), or through the list and progress bar in the download method.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlTypes;

namespace AK_D2
{
    /// <summary>
    /// All members are static and keep no state between calls, so each method runs one complete
    /// command exchange.
    /// </summary>
    public class ZenvoroHaberlesme
    {
        #region Zenvoro SaatTarih Oku
        /// <summary>
        /// Reads the pen's clock: it sends 'i', waits for the 'i' echo, sends '!', and decodes the
        /// six date and time bytes in the reply; every out value is 0 on failure.
        /// </summary>
        public static bool SaatTarihOku_Zenvoro(SerialPort portum, out int gun, out int ay, out int yil, out int saat, out int dakika, out int saniye, out string hataMesaji)
        {
            // kom carries the command character and kom2 the '!' confirmation sent once the echo
            // arrives.
            byte[] kom = new byte[1];
            byte[] kom2 = new byte[1];
            kom[0] = Convert.ToByte('i');
            kom2[0] = Convert.ToByte('!');
            
            // Open throws if the port is already open; that exception is ignored because the next
            // block closes and reopens the port either way.
            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
            // Closing and reopening gives a freshly opened port whether or not the first Open
            // succeeded; only a failure here is reported as a port error.
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port Hatası";
                gun = 0;
                ay = 0;
                yil = 0;
                saat = 0;
                dakika = 0;
                saniye = 0;
                return false;
            }
            // Dropping stale bytes in both directions means the first byte read afterwards belongs
            // to the reply to this command.
            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            portum.Write(kom, 0, kom.Length);
            // No read timeout is used; the one-second pause is the time the pen has to answer
            // before BytesToRead is checked, and an empty buffer at that point falls through to
            // the port-error result.
            Thread.Sleep(1000);
            if (portum.BytesToRead > 0)
            {
                // Each pass reads everything that is buffered at that moment and decides by its
                // first byte; the loop is left through a return, or when nothing more arrives.
                while (true)
                {
                    int byteSayi = portum.BytesToRead;
                    // Nothing more has come: the pen did not answer the confirmation.
                    if (byteSayi == 0)
                        break;
                    byte[] bytelar = new byte[byteSayi];
                    portum.Read(bytelar, 0, byteSayi);
                    // 105 is the code of 'i', the command just sent, so a match means the pen has
                    // accepted the command.
                    if (bytelar[0] == 105)
                    {
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                        if (portum.BytesToRead > 0)
                        {
                            byteSayi = portum.BytesToRead;
                            bytelar = new byte[byteSayi];
                            portum.Read(bytelar, 0, byteSayi);
                            // The date bytes are decoded only if a '!' appears somewhere in the
                            // reply; without it the loop goes round and reads again.
                            if (Array.IndexOf(bytelar, Convert.ToByte('!')) > -1)
                            {
                                // Each byte carries two decimal digits in its hex form: it is
                                // printed as hex and that text is parsed as a decimal number, so
                                // byte 0x23 gives "23" and then 23, not 35.
                                saat = Convert.ToInt32(bytelar[0].ToString("X"));
                                dakika = Convert.ToInt32(bytelar[1].ToString("X"));
                                saniye = Convert.ToInt32(bytelar[2].ToString("X"));
                                gun = Convert.ToInt32(bytelar[3].ToString("X"));
                                ay = Convert.ToInt32(bytelar[4].ToString("X"));
                                // The pen sends only the last two digits of the year, read the
                                // same way, so 2000 is added to the result.
                                yil = Convert.ToInt32(bytelar[5].ToString("X")) + 2000; 

                                portum.Close();
                                hataMesaji = "OK";
                                return true;
                            }
                        }
                    }
                    else if (bytelar[0] == 120)
                    {
                        // A first byte of 120 (the code of 'x') is reported as "Tanımsız Komut",
                        // with every time value set to 0.
                        portum.Close();
                        hataMesaji = "Tanımsız Komut";
                        gun = 0;
                        ay = 0;
                        yil = 0;
                        saat = 0;
                        dakika = 0;
                        saniye = 0;
                        return false;
                    }
                    else
                    {
                        // Any other first byte is answered by sending '!' again and waiting one
                        // more second before the next read.
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                    }
                }
            }
            // Reached when nothing arrived within the first second after the command, or after
            // the confirmation.
            portum.Close();
            hataMesaji = "Port Hatası";
            gun = 0;
            ay = 0;
            yil = 0;
            saat = 0;
            dakika = 0;
            saniye = 0;
            return false;
        }
        #endregion

        #region Zenvoro SaatTarih Yaz
        /// <summary>
        /// Sets the pen's clock to the PC's current local time using the 'b' command followed by an
        /// eight-byte frame.
        /// </summary>
        public static bool SaatTarihYaz_Zenvoro(SerialPort portum, out string hataMesaji)
        {            
            byte[] kom = new byte[1];
            // Frame layout: hour, minute, second, day, month, two-digit year, weekday, then the
            // '!' terminator.
            byte[] kom2 = new byte[8]; // 8 bytes
            kom[0] = Convert.ToByte('b');
            // Each field is padded to two decimal digits and that text is turned into one byte by
            // Hex; SaatTarihOku_Zenvoro reads the same fields back by taking each byte's hex
            // digits as decimal digits. Every field comes from the same reading of the clock.
            DateTime simdi = System.DateTime.Now;
            kom2[0] = new Hex(simdi.Hour.ToString().PadLeft(2, '0')).ToBytes()[0];
            kom2[1] = new Hex(simdi.Minute.ToString().PadLeft(2, '0')).ToBytes()[0];
            kom2[2] = new Hex(simdi.Second.ToString().PadLeft(2, '0')).ToBytes()[0];
            kom2[3] = new Hex(simdi.Day.ToString().PadLeft(2, '0')).ToBytes()[0];
            kom2[4] = new Hex(simdi.Month.ToString().PadLeft(2, '0')).ToBytes()[0];
            // Characters 2 and 3 of the four-digit year are its last two digits.
            kom2[5] = new Hex(simdi.Year.ToString().Substring(2, 2)).ToBytes()[0];
            // DayOfWeek numbers Sunday as 0; Sunday is sent as "07" and Monday to Saturday as "01"
            // to "06".
            kom2[6] = new Hex(Convert.ToInt32(simdi.DayOfWeek) == 0 ? "07" : Convert.ToInt32(simdi.DayOfWeek).ToString().PadLeft(2, '0')).ToBytes()[0];
            kom2[7] = Convert.ToByte('!');

            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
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
            portum.Write(kom, 0, kom.Length);
            Thread.Sleep(1000);
            if (portum.BytesToRead > 0)
            {
                while (true)
                {
                    int byteSayi = portum.BytesToRead;
                    // Nothing more has come: the pen did not answer the confirmation.
                    if (byteSayi == 0)
                        break;
                    byte[] bytelar = new byte[byteSayi];
                    portum.Read(bytelar, 0, byteSayi);
                    // 98 is the code of 'b'; only after this echo is the time frame sent.
                    if (bytelar[0] == 98)
                    {
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                        if (portum.BytesToRead > 0)
                        {
                            byteSayi = portum.BytesToRead;
                            bytelar = new byte[byteSayi];
                            portum.Read(bytelar, 0, byteSayi);
                            // Success needs a '!' anywhere in the pen's reply to the frame.
                            if (Array.IndexOf(bytelar, Convert.ToByte('!')) > -1)
                            {

                                portum.Close();
                                hataMesaji = "OK";
                                return true;
                            }
                        }
                    }
                    else if (bytelar[0] == 120)
                    {
                        portum.Close();
                        hataMesaji = "Tanımsız Komut";
                        return false;
                    }
                    else
                    {
                        // Unlike the read methods, this retry sends the whole eight-byte time
                        // frame again, not a lone '!'.
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                    }
                }
            }
            portum.Close();
            hataMesaji = "Port Hatası";
            return false;
        }
        #endregion

        #region Zenvoro Kayıt Sayısı Getir
        /// <summary>
        /// Asks the pen how many records it holds with the 'o' command and parses the count from
        /// its reply; kayitSayisi is set to -1 on every failure path.
        /// </summary>
        public static bool KayitSayisiGetir_Zenvoro(SerialPort portum, ref int kayitSayisi, out string hataMesaji)
        {
            byte[] kom = new byte[1];
            byte[] kom2 = new byte[1];
            kom[0] = Convert.ToByte('o');
            kom2[0] = Convert.ToByte('!');
            
            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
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
            portum.Write(kom, 0, kom.Length);
            Thread.Sleep(1000);
            // Collects the count's digits as text across the reply bytes.
            string sKayitSayisi = "";
            if (portum.BytesToRead > 0)
            {
                while (true)
                {
                    try
                    {
                        int byteSayi = portum.BytesToRead;
                        byte[] bytelar = new byte[byteSayi];
                        portum.Read(bytelar, 0, byteSayi);
                        if (bytelar[0] == 111)
                        {
                            portum.Write(kom2, 0, kom2.Length);
                            // This step waits only 500 ms for the reply, where the other methods
                            // wait one second.
                            Thread.Sleep(500);
                            if (portum.BytesToRead > 0)
                            {
                                byteSayi = portum.BytesToRead;
                                bytelar = new byte[byteSayi];
                                portum.Read(bytelar, 0, byteSayi);
                                // The count arrives as ASCII digits followed by one closing byte,
                                // which the loop skips: the bytes '1','2','5','!' build "125".
                                for (int i = 0; i < bytelar.Length - 1; i++)
                                {
                                    sKayitSayisi += Convert.ToChar(bytelar[i]).ToString();
                                }
                                // Trim removes padding spaces before parsing; text that is not a
                                // number throws and is caught below as a port error.
                                kayitSayisi = Convert.ToInt32(sKayitSayisi.Trim());
                                portum.Close();
                                hataMesaji = "OK";
                                return true;
                            }
                        }
                        else if (bytelar[0] == 120)
                        {
                            // -1 marks a failed read, so callers can tell it from a real count of
                            // 0.
                            kayitSayisi = -1;                            
                            hataMesaji = "Tanımsız Komut";
                            portum.Close();
                            return false;
                        }
                        else
                        {
                            // The count is set to -1 before retrying, so it stays -1 if a later
                            // pass throws.
                            kayitSayisi = -1;
                            portum.Write(kom2, 0, kom2.Length);
                            Thread.Sleep(1000);
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in the exchange, including a failed parse or an empty
                        // read, closes the port and is reported as "Port Hatası".
                        kayitSayisi = -1;                        
                        portum.Close();
                        hataMesaji = "Port Hatası";
                        return false;
                    }
                }
            }
            kayitSayisi = -1;            
            portum.Close();
            hataMesaji = "Port Hatası";
            return false;
        }
        #endregion

        #region Zenvoro Kayıt Listesi
        /// <summary>
        /// Downloads kytSys records with the 'j' command, decodes each 17-byte block into a
        /// clsKayit2 added to kayitlar, and advances progressBar1 once per decoded record. The
        /// prox flag chooses how the tag id is written as text. Nothing is written to lbl.
        /// </summary>
        public static bool KayitListesi_Zenvoro(SerialPort portum, List<clsKayit2> kayitlar, int kytSys, ProgressBar progressBar1, Label lbl, bool prox)
        {
            // These hold one record's fields across loop passes, because each byte of a block is
            // decoded in a different pass.
            int gun = 0, sat = 0, dki = 0, saniye = 0, yil = 0, ay = 0, kalemNo;
            byte[] kom = new byte[1];
            byte[] kom2 = new byte[1];
            kom[0] = Convert.ToByte('j');
            kom2[0] = Convert.ToByte('!');
            progressBar1.Value = 0;
            // The bar's maximum is one more than the expected record count; it is advanced only
            // for records that decode without error.
            progressBar1.Maximum = kytSys + 1;
            // DTR and RTS are raised before the port is opened; RTS is dropped again after the
            // download.
            portum.DtrEnable = true;
            portum.RtsEnable = true;
            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                return false;
            }

            portum.DiscardOutBuffer();
            portum.DiscardInBuffer();
            portum.Write(kom, 0, kom.Length);
            Thread.Sleep(1000);
            string tomId = "";
            if (portum.BytesToRead > 0)
            {
                // Room for kytSys blocks of 17 bytes plus one byte: with kytSys = 10 the buffer
                // holds 171 bytes.
                byte[] bytelar = new byte[kytSys * 17 + 1];
                portum.Read(bytelar, 0, (kytSys * 17 + 1));
                // 106 is the code of 'j'; the record data is requested only after this echo.
                if (bytelar[0] == 106)
                {
                    portum.Write(kom2, 0, kom2.Length);
                    // The wait grows with the expected size, at 1.5 ms per buffer byte: 171 bytes
                    // give 171 + 85 = 256 ms.
                    Thread.Sleep(bytelar.Length + (bytelar.Length / 2));
                    progressBar1.Visible = true;
                    int byteSayi = portum.BytesToRead;
                    if (byteSayi > 0)
                    {
                        // The record data is read into the same buffer from index 0, overwriting
                        // the echo read earlier. While the buffer is not full, the pen has one
                        // more second each time to send the rest.
                        int okunan = portum.Read(bytelar, 0, bytelar.Length);
                        while (okunan < bytelar.Length)
                        {
                            Thread.Sleep(1000);
                            if (portum.BytesToRead == 0)
                                break;
                            okunan += portum.Read(bytelar, okunan, bytelar.Length - okunan);
                        }
                        // With prox false each tag id byte becomes two padded hex digits; with
                        // prox true the bytes are not padded.
                        if (!prox)
                        {
                            for (int i = 0; i < bytelar.Length; i++)
                            {
                                // DoEvents lets the form repaint the progress bar while this loop
                                // runs.
                                Application.DoEvents();
                                try
                                {
                                    // Block layout by offset: 0–7 tag id, 8 hour, 9 minute,
                                    // 10 second, 11 day, 12 month, 13 two-digit year, 14 pen
                                    // number. Offsets 15 and 16 are skipped.
                                    switch (i % 17)
                                    {
                                        case 0:
                                            // Offset 0 starts a new tag id string; each later
                                            // tag id byte appends two hex digits, so bytes 0x01,
                                            // 0x0A give "010A".
                                            tomId = bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 1:
                                            tomId += bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 2:
                                            tomId += bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 3:
                                            tomId += bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 4:
                                            tomId += bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 5:
                                            tomId += bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 6:
                                            tomId += bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 7:
                                            tomId += bytelar[i].ToString("X").PadLeft(2, '0');
                                            break;
                                        case 8:
                                            // The time and date bytes are read like the clock
                                            // reply: the hex digits are taken as a decimal number,
                                            // so 0x59 becomes 59.
                                            sat = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 9:
                                            dki = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 10:
                                            saniye = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 11:
                                            gun = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 12:
                                            ay = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 13:
                                            // yil is the two-digit year; 2000 is added when the
                                            // DateTime is built.
                                            yil = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 14:
                                            kalemNo = Convert.ToInt32(bytelar[i].ToString("X"));
                                            // The record is built at offset 14, once all its
                                            // fields are set. Only the first 12 of the 16 hex
                                            // characters are kept, which are the first six tag id
                                            // bytes. A field that makes an invalid date, such as a
                                            // month of 13, throws here, and that record is skipped
                                            // by the catch.
                                            kayitlar.Add(new clsKayit2(tomId.Substring(0, 12).PadLeft(12, '0'), new DateTime(yil + 2000, ay, gun, sat, dki, saniye), kalemNo));
                                            // The bar advances only after the Add succeeds, so
                                            // skipped records do not move it.
                                            progressBar1.Value++;
                                            break;
                                    }
                                }
                                catch (Exception)
                                {

                                }                                
                            }
                        }
                        else
                        {
                            // Same layout as above, but the bytes are not padded.
                            for (int i = 0; i < bytelar.Length; i++)
                            {
                                Application.DoEvents();
                                try
                                {
                                    switch (i % 17)
                                    {
                                        case 0:
                                            // Without padding, a byte below 0x10 adds a single
                                            // digit: bytes 0x01, 0x0A give "1A" here instead of
                                            // "010A".
                                            tomId = bytelar[i].ToString("X");
                                            break;
                                        case 1:
                                            tomId += bytelar[i].ToString("X");
                                            break;
                                        case 2:
                                            tomId += bytelar[i].ToString("X");
                                            break;
                                        case 3:
                                            tomId += bytelar[i].ToString("X");
                                            break;
                                        case 4:
                                            tomId += bytelar[i].ToString("X");
                                            break;
                                        case 5:
                                            tomId += bytelar[i].ToString("X");
                                            break;
                                        case 6:
                                            tomId += bytelar[i].ToString("X");
                                            break;
                                        case 7:
                                            tomId += bytelar[i].ToString("X");
                                            break;
                                        case 8:
                                            sat = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 9:
                                            dki = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 10:
                                            saniye = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 11:
                                            gun = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 12:
                                            ay = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 13:
                                            yil = Convert.ToInt32(bytelar[i].ToString("X"));
                                            break;
                                        case 14:
                                            kalemNo = Convert.ToInt32(bytelar[i].ToString("X"));
                                            // The whole unpadded string is kept as the tag
                                            // id, with no cut to 12 characters.
                                            kayitlar.Add(new clsKayit2(tomId, new DateTime(yil + 2000, ay, gun, sat, dki, saniye), kalemNo));
                                            progressBar1.Value++;
                                            break;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            // DTR stays raised and RTS is dropped before the port is closed.
            portum.DtrEnable = true;
            portum.RtsEnable = false;
            portum.Close();
            // The method returns true whenever the port opened; the records are in kayitlar, and
            // there are none if no reply or no echo arrived.
            return true;
        }
        #endregion

        #region Zenvoro Kayıt Sil
        /// <summary>
        /// Sends the 'g' command and confirms it with '!'; this is the call that deletes the
        /// records stored on the pen.
        /// </summary>
        public static bool KayitSil_Zenvoro(SerialPort portum, out string hataMesaji)
        {
            byte[] kom = new byte[1];
            byte[] kom2 = new byte[1];
            kom[0] = Convert.ToByte('g');
            kom2[0] = Convert.ToByte('!');
            
            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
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
            portum.Write(kom, 0, kom.Length);
            Thread.Sleep(1000);
            if (portum.BytesToRead > 0)
            {
                while (true)
                {
                    int byteSayi = portum.BytesToRead;
                    // Nothing more has come: the pen did not answer the confirmation.
                    if (byteSayi == 0)
                        break;
                    byte[] bytelar = new byte[byteSayi];
                    portum.Read(bytelar, 0, byteSayi);
                    // 103 is the code of 'g', the command just sent.
                    if (bytelar[0] == 103)
                    {
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                        // Any reply to the confirmation counts as success; its bytes are neither
                        // read nor checked.
                        if (portum.BytesToRead > 0)
                        {
                            portum.Close();
                            hataMesaji = "OK";
                            return true;
                        }
                    }
                    else if (bytelar[0] == 120)
                    {
                        portum.Close();
                        hataMesaji = "Tanımsız Komut";
                        return false;
                    }
                    else
                    {
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                    }
                }
            }
            portum.Close();
            hataMesaji = "Port Hatası";
            return false;
        }
        #endregion

        #region Zenvoro Kalem No Oku
        /// <summary>
        /// Reads the pen's number with 'w'. kalemNo keeps its incoming value on every failure path.
        /// </summary>
        public static bool KalemNoOku_Zenvoro(SerialPort portum, ref int kalemNo, out string hataMesaji)
        {
            byte[] kom = new byte[1];
            byte[] kom2 = new byte[1];
            kom[0] = Convert.ToByte('w');
            kom2[0] = Convert.ToByte('!');

            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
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
            // From here on, exceptions close the port and return their own message as hataMesaji,
            // instead of "Port Hatası".
            try
            {
                portum.DiscardOutBuffer();
                portum.DiscardInBuffer();
                portum.Write(kom, 0, kom.Length);
                Thread.Sleep(1000);
                if (portum.BytesToRead > 0)
                {
                    while (true)
                    {
                        int byteSayi = portum.BytesToRead;
                        byte[] bytelar = new byte[byteSayi];
                        portum.Read(bytelar, 0, byteSayi);
                        // 119 is the code of 'w'.
                        if (bytelar[0] == 119)
                        {
                            portum.Write(kom2, 0, kom2.Length);
                            Thread.Sleep(1000);
                            if (portum.BytesToRead > 0)
                            {
                                byteSayi = portum.BytesToRead;
                                bytelar = new byte[byteSayi];
                                portum.Read(bytelar, 0, byteSayi);
                                if (Array.IndexOf(bytelar, Convert.ToByte('!')) > -1)
                                {
                                    // The number is in the first reply byte and is read by its hex
                                    // digits: 0x12 gives 12.
                                    kalemNo = Convert.ToInt32(bytelar[0].ToString("X"));
                                    portum.Close();
                                    hataMesaji = "OK";
                                    return true;
                                }
                            }
                        }
                        else if (bytelar[0] == 120)
                        {
                            portum.Close();
                            hataMesaji = "Tanımsız Komut";
                            return false;
                        }
                        else
                        {
                            portum.Write(kom2, 0, kom2.Length);
                            Thread.Sleep(1000);
                        }
                    }
                }
                portum.Close();
                hataMesaji = "Port Hatası";
                return false;
            }
            catch (Exception ex)
            {
                portum.Close();
                hataMesaji = ex.Message;
                return false;
            }
        }
        #endregion

        #region Zenvoro Kalem No Yaz    
        /// <summary>
        /// Writes klmNo to the pen as its number with 'y'; the two-byte frame is the number byte
        /// followed by '!'.
        /// </summary>
        public static bool KalemNoYaz_Zenvoro(SerialPort portum,int klmNo, out string hataMesaji)
        {
            byte[] kom = new byte[1];
            byte[] kom2 = new byte[2];
            kom[0] = Convert.ToByte('y');
            // The number is padded to two decimal digits before Hex turns it into one byte, so 5
            // is sent from the text "05".
            kom2[0] = new Hex(klmNo.ToString().PadLeft(2, '0')).ToBytes()[0];
            kom2[1] = Convert.ToByte('!');

            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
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
            portum.Write(kom, 0, kom.Length);
            Thread.Sleep(1000);
            if (portum.BytesToRead > 0)
            {
                while (true)
                {
                    int byteSayi = portum.BytesToRead;
                    // Nothing more has come: the pen did not answer the confirmation.
                    if (byteSayi == 0)
                        break;
                    byte[] bytelar = new byte[byteSayi];
                    portum.Read(bytelar, 0, byteSayi);
                    // 121 is the code of 'y'.
                    if (bytelar[0] == 121)
                    {
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                        if (portum.BytesToRead > 0)
                        {
                            byteSayi = portum.BytesToRead;
                            bytelar = new byte[byteSayi];
                            portum.Read(bytelar, 0, byteSayi);
                            if (Array.IndexOf(bytelar, Convert.ToByte('!')) > -1)
                            {
                                portum.Close();
                                hataMesaji = "OK";
                                return true;
                            }
                        }
                    }
                    else if (bytelar[0] == 120)
                    {
                        portum.Close();
                        hataMesaji = "Tanımsız Komut";
                        return false;
                    }
                    else
                    {
                        portum.Write(kom2, 0, kom2.Length);
                        Thread.Sleep(1000);
                    }
                }
            }
            portum.Close();
            hataMesaji = "Port Hatası";
            return false;
        }
        #endregion

        #region Zenvoro Kalem Pil Durumu
        /// <summary>
        /// Reads the battery state with '/' and returns it as text in pilDurum, or "-1" on any
        /// failure.
        /// </summary>
        public static bool KalemPilDurumu_Zenvoro(SerialPort portum, out string pilDurum, out string hataMesaji)
        {
            byte[] kom = new byte[1];
            byte[] kom2 = new byte[1];
            kom[0] = Convert.ToByte('/');
            kom2[0] = Convert.ToByte('!');

            try
            {
                portum.Open();
            }
            catch (Exception)
            {

            }
            try
            {
                portum.Close();
                portum.Open();
            }
            catch (Exception)
            {
                hataMesaji = "Port Hatası";
                pilDurum = "-1";
                return false;
            }
            try
            {
                portum.DiscardOutBuffer();
                portum.DiscardInBuffer();
                portum.Write(kom, 0, kom.Length);
                Thread.Sleep(1000);
                if (portum.BytesToRead > 0)
                {
                    while (true)
                    {
                        int byteSayi = portum.BytesToRead;
                        byte[] bytelar = new byte[byteSayi];
                        portum.Read(bytelar, 0, byteSayi);
                        // 47 is the code of '/'.
                        if (bytelar[0] == 47)
                        {
                            portum.Write(kom2, 0, kom2.Length);
                            Thread.Sleep(1000);
                            if (portum.BytesToRead > 0)
                            {
                                byteSayi = portum.BytesToRead;
                                bytelar = new byte[byteSayi];
                                portum.Read(bytelar, 0, byteSayi);
                                if (Array.IndexOf(bytelar, Convert.ToByte('!')) > -1)
                                {
                                    // The first two reply bytes are taken as characters, not as
                                    // hex digits like the clock fields.
                                    pilDurum = Convert.ToChar(bytelar[0]).ToString();
                                    pilDurum += Convert.ToChar(bytelar[1]);
                                    // 48 is the code of '0'; if the third byte is above it, a "0"
                                    // is appended, so the bytes '4','5','1','!' give "450" and
                                    // '4','5','0','!' give "45".
                                    if (bytelar[2] > 48)
                                        pilDurum = pilDurum + "0";
                                    portum.Close();
                                    hataMesaji = "OK";
                                    return true;
                                }
                            }
                        }
                        else if (bytelar[0] == 120)
                        {
                            portum.Close();
                            hataMesaji = "Tanımsız Komut";
                            pilDurum = "-1";
                            return false;
                        }
                        else
                        {
                            portum.Write(kom2, 0, kom2.Length);
                            Thread.Sleep(1000);
                        }
                    }
                }
                portum.Close();
                hataMesaji = "Port Hatası";
                pilDurum = "-1";
                return false;
            }
            catch (Exception ex)
            {
                portum.Close();
                hataMesaji = ex.Message;
                pilDurum = "-1";
                return false;
            }
        }
        #endregion
    }
}
