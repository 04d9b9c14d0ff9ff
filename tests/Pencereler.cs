using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AK_D2.Tests
{
    /// <summary>
    /// Runs code that opens modal windows (message boxes, dialogs, the report window) on the test
    /// thread: each modal window that opens meanwhile is handed to 'cevap', which may read or use
    /// it and returns how it is closed. 'Acilanlar' lists each window's text (a message box's
    /// message, a form's title).
    /// </summary>
    public class Pencereler
    {
        public readonly List<string> Acilanlar = new List<string>();

        public static Pencereler Calistir(Action islem, Func<Form, DialogResult> cevap = null)
        {
            Pencereler p = new Pencereler();
            HashSet<Form> gorulen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer zaman = new Timer { Interval = 50 };
            zaman.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || !gorulen.Add(f))
                        continue;
                    p.Acilanlar.Add(Metin(f));
                    DialogResult sonuc = cevap == null ? DialogResult.OK : cevap(f);
                    if (!f.IsDisposed && f.Visible)
                    {
                        f.DialogResult = sonuc;
                        f.Close();
                    }
                }
            };
            zaman.Start();
            try
            {
                islem();
            }
            finally
            {
                zaman.Stop();
                zaman.Dispose();
            }
            return p;
        }

        /// <summary>
        /// A message box's message, or a form's title.
        /// </summary>
        public static string Metin(Form f)
        {
            FieldInfo mesaj = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return mesaj != null ? (string)mesaj.GetValue(f) : f.Text;
        }

        /// <summary>
        /// Calls a private handler or method of a form or class, as its event would.
        /// </summary>
        public static object Cagir(object nesne, string ad, params object[] arguman)
        {
            MethodInfo m = nesne.GetType().GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try
            {
                return m.Invoke(nesne, arguman);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A private field of a form, e.g. one of its controls.
        /// </summary>
        public static T Alan<T>(object nesne, string ad)
        {
            return (T)nesne.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(nesne);
        }
    }
}
