// Stands in for System.Data.OleDb/Jet (Microsoft Access SQL): turns the Jet SQL the program sends
// into SQLite SQL. Covers TOP n (also in subqueries and INSERT..SELECT), #m/d/yyyy [time]#
// literals, Left()/Right(), [Table.Column] names, the multi-table "Update A,B set A.x=[B.y] where .."
// form, a number written against the next word ("12and"), and parameters: each ? is a new one, a
// repeated @name is the same one; all become @P1, @P2, ... (True/False, nested parenthesised joins
// and non-equal join conditions SQLite takes as they are.)
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal const string TarihBicimi = "yyyy-MM-dd HH:mm:ss";

        private class Cerceve { public string top; public int fonksiyon; public bool virgulGecti; } // fonksiyon: 1 Left, 2 Right

        /// <summary>Returns the SQLite text; parametreSayisi is the number of parameters it uses (@P1..@Pn).</summary>
        internal static string Cevir(string jet, out int parametreSayisi)
        {
            List<string> adlar = new List<string>();
            List<string> t = Update(Parcala(jet, adlar));
            parametreSayisi = adlar.Count;
            StringBuilder sb = new StringBuilder();
            Stack<Cerceve> yigin = new Stack<Cerceve>();
            yigin.Push(new Cerceve());
            Cerceve bekleyen = null;
            for (int k = 0; k < t.Count; k++)
            {
                string x = t[k];
                int s = Sonraki(t, k);
                string sonraki = s < t.Count ? t[s] : "";
                if (Esit(x, "select") && Esit(sonraki, "top"))
                {
                    int n = Sonraki(t, s);
                    yigin.Peek().top = t[n];
                    sb.Append(x);
                    k = n;
                }
                else if ((Esit(x, "left") || Esit(x, "right")) && sonraki == "(")
                {
                    bekleyen = new Cerceve { fonksiyon = Esit(x, "left") ? 1 : 2 };
                    sb.Append("substr");
                }
                else if (x == "(")
                {
                    yigin.Push(bekleyen ?? new Cerceve());
                    bekleyen = null;
                    sb.Append(x);
                }
                else if (x == ")" && yigin.Count > 1)
                {
                    Cerceve c = yigin.Pop();
                    if (c.top != null) sb.Append(" limit ").Append(c.top);
                    sb.Append(c.fonksiyon == 2 ? "))" : ")");
                }
                else if (x == "," && yigin.Peek().fonksiyon != 0 && !yigin.Peek().virgulGecti)
                {
                    sb.Append(yigin.Peek().fonksiyon == 1 ? ",1," : ",-(");
                    yigin.Peek().virgulGecti = true;
                }
                else
                    sb.Append(x);
            }
            if (yigin.Peek().top != null) sb.Append(" limit ").Append(yigin.Peek().top);
            return sb.ToString();
        }

        /// <summary>Splits the text into words, numbers, strings, [names], literals, parameters, spaces and single signs.</summary>
        private static List<string> Parcala(string s, List<string> adlar)
        {
            List<string> t = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                    t.Add(" ");
                }
                else if (c == '\'')
                {
                    while (j < s.Length && (s[j] != '\'' || (j + 1 < s.Length && s[j + 1] == '\''))) j += s[j] == '\'' ? 2 : 1;
                    j = Math.Min(j + 1, s.Length);
                    t.Add(s.Substring(i, j - i));
                }
                else if (c == '[' || c == '#')
                {
                    j = s.IndexOf(c == '[' ? ']' : '#', i + 1) + 1;
                    // An unclosed [ or # ends here in an InvalidOperationException.
                    // System.Data.OleDb reports Jet syntax errors as an OleDbException instead.
                    if (j == 0) throw new InvalidOperationException("Syntax error in query expression '" + s.Substring(i) + "'.");
                    string ic = s.Substring(i + 1, j - i - 2);
                    if (c == '[') t.Add("[" + string.Join("].[", ic.Split('.')) + "]");
                    else t.Add("'" + DateTime.Parse(ic, CultureInfo.InvariantCulture).ToString(TarihBicimi, CultureInfo.InvariantCulture) + "'");
                }
                else if (c == '?' || c == '@')
                {
                    while (c == '@' && j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                    string ad = s.Substring(i, j - i);
                    int n = c == '?' ? -1 : adlar.FindIndex(a => string.Equals(a, ad, StringComparison.OrdinalIgnoreCase));
                    if (n < 0) { adlar.Add(ad); n = adlar.Count - 1; }
                    t.Add("@P" + (n + 1).ToString(CultureInfo.InvariantCulture));
                }
                else if (char.IsDigit(c))
                {
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    t.Add(s.Substring(i, j - i));
                    if (j < s.Length && char.IsLetter(s[j])) t.Add(" ");
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                    t.Add(s.Substring(i, j - i));
                }
                else t.Add(c.ToString());
                i = j;
            }
            return t;
        }

        /// <summary>
        /// "Update A,B,C set A.x=[B.y],z=1 where .." becomes "Update A set x=[B].[y],z=1 from B,C where ..";
        /// in every Update the columns being set lose their table name.
        /// </summary>
        private static List<string> Update(List<string> t)
        {
            int ilk = Sonraki(t, -1);
            if (ilk >= t.Count || !Esit(t[ilk], "update")) return t;
            int set = -1, where = t.Count, derinlik = 0;
            for (int k = ilk; k < t.Count; k++)
            {
                if (t[k] == "(") derinlik++;
                else if (t[k] == ")") derinlik--;
                else if (derinlik == 0 && set < 0 && Esit(t[k], "set")) set = k;
                else if (derinlik == 0 && set >= 0 && Esit(t[k], "where")) { where = k; break; }
            }
            if (set < 0) return t;
            List<string> tablolar = t.GetRange(ilk + 1, set - ilk - 1);
            List<string> atamalar = new List<string>();
            derinlik = 0;
            for (int k = set + 1; k < where; k++)
            {
                string onceki = Onceki(t, k);
                int n = Sonraki(t, k), m = Sonraki(t, n), e = Sonraki(t, m);
                if (derinlik == 0 && (onceki == "," || k == Sonraki(t, set)) && n < where && t[n] == "." && e < where && t[e] == "=")
                    k = n;
                else
                {
                    if (t[k] == "(") derinlik++;
                    else if (t[k] == ")") derinlik--;
                    atamalar.Add(t[k]);
                }
            }
            int virgul = tablolar.IndexOf(",");
            List<string> sonuc = t.GetRange(0, ilk + 1);
            sonuc.AddRange(virgul < 0 ? tablolar : tablolar.GetRange(0, virgul));
            sonuc.Add(" set");
            sonuc.AddRange(atamalar);
            if (virgul >= 0)
            {
                sonuc.Add(" from ");
                sonuc.AddRange(tablolar.GetRange(virgul + 1, tablolar.Count - virgul - 1));
                sonuc.Add(" ");
            }
            sonuc.AddRange(t.GetRange(where, t.Count - where));
            return sonuc;
        }

        private static int Sonraki(List<string> t, int k)
        {
            k++;
            while (k < t.Count && t[k] == " ") k++;
            return k;
        }

        private static string Onceki(List<string> t, int k)
        {
            k--;
            while (k >= 0 && t[k] == " ") k--;
            return k >= 0 ? t[k] : "";
        }

        private static bool Esit(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
