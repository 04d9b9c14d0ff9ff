using CrystalDecisions.CrystalReports.Engine;

namespace AK_D2
{
    // The typed reports the forms bind their lists to; each lays out the rows of its list.
    public class CRGuvGorevlisi_2 : ReportClass { }
    public class CRGuvGorevlisi_3 : ReportClass { }
    public class CRGuvNoktasi_2 : ReportClass { }
    public class CRGuvNoktasi_3 : ReportClass { }
    public class CROlay_2 : ReportClass { }
    public class CRTurKntGuvGor_3 : ReportClass { }
    public class CRTurHatalari : ReportClass { }
    public class CRUnKontrol_2 : ReportClass { }
    public class CRHataIstatistik : ReportClass { }
    public class CRArac : ReportClass { }
    public class CRAracGiris : ReportClass { }
    public class CRAracCikis : ReportClass { }
    public class CRSofor : ReportClass { }
    public class CRGuzergah : ReportClass { }
    public class CRTomListesi : ReportClass { }
    public class CRTanimliTomLar : ReportClass { }
}
