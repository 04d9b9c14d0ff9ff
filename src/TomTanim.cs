namespace AK_D2
{
    /// <summary>
    /// One TomTanim row as the grids and the tag reports show it. In the report copies TomTanimID
    /// holds the "VAR"/"" text or the tag id, and the last three fields are the report header.
    /// </summary>
    public class TomTanim
    {
        public string Sicil { get; set; }
        public string Ad { get; set; }
        public bool Tanimli { get; set; }
        public string Tur { get; set; }
        public string TomTanimID { get; set; }
        public int TipID { get; set; }
        public string kontolEden { get; set; }
        public string firmaAd { get; set; }
        public string tomSayisi { get; set; }
    }

    public class Soforler
    {
        public int SoforId { get; set; }
        public string Ad { get; set; }
        public int Sicil { get; set; }
    }

    public class Guzergahlar
    {
        public int GuzergahID { get; set; }
        public string Ad { get; set; }
        public int Sicil { get; set; }
    }

    public class Araclar
    {
        public string Sicil { get; set; }
        public string Ad { get; set; }
        public string TomId { get; set; }
    }
}
