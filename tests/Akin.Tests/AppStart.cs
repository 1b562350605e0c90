using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Forms;
using DorneRix.Akin.ProductManagement;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   Starts the program through Program.Main on a UI thread, as the executable does, and ends it.
    /// </summary>
    internal static class AppStart
    {
        static AppStart()
        {
            ProgramConfiguration.Use();
        }

        public static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AkinData"); }
        }

        public static void DeleteDataFolder()
        {
            if (Directory.Exists(DataFolder))
            {
                Directory.Delete(DataFolder, true);
            }
        }

        /// <summary>
        ///   Runs Main with the arguments; once the main window shows, runs check on the UI thread
        ///   and exits the application. With no check, Main is expected to return by itself.
        /// </summary>
        public static void Run(Action<frmMain> check, params string[] args)
        {
            frmMain.MainForm = null;
            GlobalsAkin.ExitAllowed = false;
            // The update controller is a window of the program's thread: each start makes its own, as the
            // one process of a real start would.
            typeof(ProductUpdateController).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Exception failure = null;
            Control marshal = null;
            MethodInfo main = typeof(GlobalsAkin).Assembly.GetType("DorneRix.Akin.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Thread ui = new Thread(() =>
            {
                // Mono's WindowsFormsSynchronizationContext sends to one control of the process, made on the first
                // thread that used it: each start's thread gets its own, as the one UI thread of a real start has.
                Control invoker = new Control();
                GC.KeepAlive(invoker.Handle);
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, invoker);
                try
                {
                    main.Invoke(null, new object[] { args });
                }
                catch (TargetInvocationException ex)
                {
                    failure = ex.InnerException;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            if (check != null)
            {
                frmMain form = WaitForShownMainForm(ui);
                bool ran = false;
                while (!ran && ui.IsAlive)
                {
                    // While the window re-creates its handle Invoke runs the delegate on the calling thread:
                    // the check waits until it reaches the program's thread.
                    form.Invoke(new MethodInvoker(() =>
                    {
                        if (Thread.CurrentThread != ui)
                        {
                            Thread.Sleep(100);
                            return;
                        }
                        ran = true;
                        try
                        {
                            check(form);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        // The evaluation prompt of every start ends only through its own buttons (clicked
                        // also while a modal window of the check left it disabled).
                        foreach (Form prompt in Application.OpenForms.OfType<EvaluationStatusDialog>().ToList())
                        {
                            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(prompt.Controls["btnContinueEval"], new object[] { EventArgs.Empty });
                        }
                        GlobalsAkin.ExitAllowed = true;
                        marshal = new Control();
                        GC.KeepAlive(marshal.Handle);
                        Application.Exit();
                    }));
                }
            }

            DateTime giveUp = DateTime.Now.AddSeconds(180);
            while (!ui.Join(TimeSpan.FromSeconds(15)) && DateTime.Now < giveUp)
            {
                // A modal window of the program (a rebuild's scan settings, say) that was open as the exit
                // came took the exit's message for itself: the windows are closed and the loop is ended again.
                marshal?.BeginInvoke(new MethodInvoker(() =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        open.Dispose();
                    }
                    Application.ExitThread();
                }));
            }
            if (ui.IsAlive)
            {
                // The hung program is aborted so that its windows do not reach into the next test.
                ui.Abort();
                ui.Join(TimeSpan.FromSeconds(10));
                throw new TimeoutException("Main did not return (scan status " + ScanManager.Instance.ScanStatus.StatusType + ")" + (failure == null ? "" : " after the check failed: " + failure));
            }
            // The scan manager outlives the program's window in this process: the closed window's handlers go.
            if (frmMain.MainForm != null)
            {
                ScanManager.Instance.ScanCompletedCallBack -= frmMain.MainForm.ScanCompletedHandler;
                ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= frmMain.MainForm.UpdateScanProgressHandler;
            }
            if (failure != null)
            {
                throw new Exception("Check failed: " + failure.Message, failure);
            }
        }

        private static frmMain WaitForShownMainForm(Thread ui)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < end && ui.IsAlive)
            {
                frmMain form = frmMain.MainForm;
                if (form != null && form.IsHandleCreated && (bool)form.Invoke(new Func<bool>(() => form.Visible)))
                {
                    return form;
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("The main window did not show.");
        }
    }
}
