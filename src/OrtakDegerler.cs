/*
 * Holds application-wide state as static fields that any form or report can read and set: report
 * and selection lists, statistics and vehicle lists, the chosen pen number and battery value, user
 * and company names, port name, connection string, colour, date-range and mode flags, and fixed
 * Turkish error texts. The fields are plain public statics with no locking, so their values last
 * for the whole run of the application and are shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AK_D2
{
    /// <summary>
    /// Never instantiated for its data; every member is static.
    /// </summary>
    public class OrtakDegerler
    {
        /// <summary>
        /// The lists are created when the class is first used, so they start empty rather than
        /// null.
        /// </summary>
        public static List<Raporlancaklar> lstRpr = new List<Raporlancaklar>();
        public static List<Raporlancaklar> lstGecici = new List<Raporlancaklar>();
        public static List<Secilenler> lstSecimliRapor = new List<Secilenler>();
        public static int klmNo = 0;
        public static List<Istatistikler> lstIsta = new List<Istatistikler>();
        public static List<AracVerileri> lstArac = new List<AracVerileri>();
        public static int TarihGirTur = 0;
        public static string FirmaAdiOrtak;
        public static string KullaniciAdiOrtak;
        public static int KullaniciIDOrtak = 0;
        public static string portAdi;
        public static string hataMesaji;
        public static bool silisinmi;
        public static bool tamammi;
        public static DateTime basTrh;
        public static DateTime bitisTrh;
        public static List<Raporlancaklar> lstKontrol = new List<Raporlancaklar>();
        public static List<TomTanim> lstTomlar = new List<TomTanim>();
        public static Color renk;
        public static int argbRenk;
        public static string conString;
        /// <summary>
        /// Text shown when communication with the pen or its docking cradle fails.
        /// </summary>
        public static string portHatasi = "Haberleşme sorunu. Akıllı Kalem veya Haberleşme Yuvası bağlantılarını veya port ayarlarını kontrol ediniz.";
        public static string conHatasi = "Veri Tabanı bağlantısında hata oluştu.";
        public static string kntEden;
        public static bool prox;
        public static bool akplus;
        public static bool ayarlar;
        public static bool araclar;
        public static bool tanimlar;
        public static bool raporlar;
        /// <summary>
        /// Jet OLE DB connection-string fragment for the database password setting, ending in ';'
        /// so it can be joined with further keys.
        /// </summary>
        public static string pwd = "Jet OLEDB:Database Password=<DB_PASSWORD>;";
        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        public static int klmPil = -1;
    }
}
