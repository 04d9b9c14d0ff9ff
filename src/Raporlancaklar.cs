/*
 * Plain data classes hold one row each for the report, selection, statistics, vehicle-trip and
 * tour lists, and they have no behaviour beyond property storage. The only logic is IDToFind,
 * which captures a plate once in its constructor and then serves as a search predicate over
 * AracVerileri rows.
 */
using System;

namespace AK_D2
{
    /// <summary>
    /// One row of the guard, point, incident and tour reports (lstRpr, lstKontrol).
    /// </summary>
    public class Raporlancaklar
    {
        public string kim { get; set; }
        public string kime { get; set; }
        /// <summary>
        /// Unset DateTime properties default to DateTime.MinValue, so a row that was never filled
        /// shows that value rather than null.
        /// </summary>
        public DateTime tarih { get; set; }
        public string kimSicil { get; set; }
        public string rprSicil { get; set; }
        public DateTime grBasSaat { get; set; }
        /// <summary>
        /// An unset int field stays 0, so readers cannot tell a real zero from a missing value.
        /// </summary>
        public int guvGorGrup { get; set; }
        public int tipi { get; set; }
        public string TomId { get; set; }
        /// <summary>
        /// Durations and times in this class are strings, so they arrive as already-formatted text
        /// and nothing here parses or checks them.
        /// </summary>
        public string sure { get; set; }
        public string trSaati { get; set; }
        public string grBasHata { get; set; }
        public string turAciklama { get; set; }
        public string aciklama { get; set; }
        public string turSure { get; set; }
        public string turSureHata { get; set; }
        public string kalemNo { get; set; }
        public string raporTur { get; set; }
        public string raporKalem { get; set; }
        public string raporSecim { get; set; }
        /// <summary>
        /// The selection dates are kept as text, so sorting or comparing them goes by string order,
        /// not by date order.
        /// </summary>
        public string secimBasTarih { get; set; }
        public string secimBitTarih { get; set; }
        public string firmaAd { get; set; }
        public string kontolEden { get; set; }
    }

    /// <summary>
    /// One entry picked in FrmSecim: the tag id of a guard, point or vehicle, and the name.
    /// </summary>
    public class Secilenler
    {
        public string tomIDsi { get; set; }
        public string adi { get; set; }
    }

    /// <summary>
    /// The error counts of one day of a tour (lstIsta).
    /// </summary>
    public class Istatistikler
    {
        public int turBaslangicNormal { get; set; }
        public int turErken { get; set; }
        public int turGec { get; set; }
        public int turDolasilmayan { get; set; }
        public int turSureEksik { get; set; }
        public int turSureFazla { get; set; }
        /// <summary>
        /// Every counter starts at 0 and is only as accurate as the code that increments it, since
        /// this class has no totals or checks of its own.
        /// </summary>
        public int noktaKontol { get; set; }
        public int noktaUnKontrol { get; set; }
        public int noktaTekrar { get; set; }
        public int noktaSira { get; set; }
        public int noktaErken { get; set; }
        /// <summary>
        /// This identifier contains a non-ASCII character, so any binding or lookup by property
        /// name has to spell it exactly.
        /// </summary>
        public int noktaGeç { get; set; }
        public int noktaUnTur { get; set; }
        public int yabanci { get; set; }
        public string turAd { get; set; }
        public string raporBasTarih { get; set; }
        public string raporBitTarih { get; set; }
        public string firmaAd { get; set; }
        public string kontrolEden { get; set; }
    }

    /// <summary>
    /// One trip of a vehicle through the gate (lstArac).
    /// </summary>
    public class AracVerileri
    {
        public string plaka { get; set; }
        public string Sicil { get; set; }
        public string SoforAd { get; set; }
        public string GuzergahAd { get; set; }
        /// <summary>
        /// Yon has only two states, so each trip is one of two directions and cannot be left unset.
        /// </summary>
        public bool Yon { get; set; }
        public int KalemNo { get; set; }
        /// <summary>
        /// A trip that has only a giris or only a cikis leaves the other time at DateTime.MinValue
        /// and its km and pen number at 0.
        /// </summary>
        public DateTime cikisZamani { get; set; }
        public int cikisKm { get; set; }
        public int cikisKalemNo { get; set; }
        public string cikisNokta { get; set; }
        public DateTime girisZamani { get; set; }
        public int girisKm { get; set; }
        public int girisKalemNo { get; set; }
        public string girisNokta { get; set; }
        public string kmFark { get; set; }
        public string sure { get; set; }
        public string raporKalem { get; set; }
        public string raporSecim { get; set; }
        public string secimBasTarih { get; set; }
        public string secimBitTarih { get; set; }
        public string firmaAd { get; set; }
        public string kontrolEden { get; set; }
    }

    /// <summary>
    /// One row of the tour control report (FrmTarihGiris.lstTur).
    /// </summary>
    public class clsTurRpr
    {
        /// <summary>
        /// Every field is a string, so all formatting is done before a row is built.
        /// </summary>
        public string turAd { get; set; }
        public string trSaat { get; set; }
        public string kim { get; set; }
        public string kimSicil { get; set; }
        public string basSaat { get; set; }
        public string basHata { get; set; }
        public string kime { get; set; }
        public string kimeSicil { get; set; }
        public string vrlTarih { get; set; }
        public string sure { get; set; }
        public string durum { get; set; }
        public string aciklama { get; set; }
        public string turSure { get; set; }
        public string turSureHata { get; set; }
        public string rprTarihBas { get; set; }
        public string rprTarihBit { get; set; }
        public string firmaAd { get; set; }
        public string kontEden { get; set; }
    }

    /// <summary>
    /// Finds the vehicle records of one plate in lstArac (List.FindLast).
    /// </summary>
    public class IDToFind
    {
        /// <summary>
        /// The field is written only by the constructor, so one instance always searches for the
        /// same plate.
        /// </summary>
        private string id;

        public IDToFind(string id)
        {
            this.id = id;
        }

        /// <summary>
        /// The method matches Predicate&lt;AracVerileri&gt;, which lets it be passed as a method
        /// group to List.FindLast and similar searches.
        /// </summary>
        public bool FindById(AracVerileri arac)
        {
            // The == operator on strings is ordinal and case-sensitive, so "34abc" does not match
            // "34ABC", and a null element in the list throws NullReferenceException.
            return arac.plaka == id;
        }
    }
}
