using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Forms;
using Xunit;

namespace DorneRix.Akin.Tests
{
    public class ZzDiag
    {
        [Fact]
        public void Diag()
        {
            for (int i = 0; i < 8; i++)
            {
                frmMain seen = null;
                SuggestHoverForm[] hovers = null;
                AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.WriteLine("UNHANDLED " + e.ExceptionObject);
                AppStart.Run(form =>
                {
                    seen = form;
                    Cursor.Position = form.txtFindTopics.PointToScreen(new Point(4, 4));
                    form.txtFindTopics.Focus();
                    form.txtFindTopics.Text = "ann";
                    typeof(frmMain).GetMethod("txtFindTopics_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.txtFindTopics, new KeyEventArgs(Keys.A) });
                    form.txtFindTopics.Text = "anna";
                    DateTime end = DateTime.Now.AddSeconds(2);
                    while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    hovers = Application.OpenForms.OfType<SuggestHoverForm>().ToArray();
                    Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
                }, "/NOSCAN");
                Button b = (Button)typeof(frmMain).GetField("btnFilter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(seen);
                Console.WriteLine("run {0}: form disposed {1} handle {2}; btnBrowse {3} disposed {4} handle {5}; hovers {6} disposed {7}", i, seen.IsDisposed, seen.IsHandleCreated,
                    b == null ? "gone" : "present", b != null && b.IsDisposed, b != null && b.IsHandleCreated, hovers.Length, string.Join(",", hovers.Select(h => h.IsDisposed)));
            }
        }
    }
}
