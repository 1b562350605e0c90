using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.Forms;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   What the tests that drive the program's windows share: waiting while the UI thread's messages
    ///   run, finding menu items and controls by name, answering windows as they open, new folders.
    /// </summary>
    internal static class TestWindows
    {
        /// <summary>
        ///   Runs the UI thread's messages until the condition holds (true) or the time is up (false).
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }

                Application.DoEvents();
                Thread.Sleep(20);
            }

            return true;
        }

        public static ToolStripMenuItem MenuItem(frmMain form, string name)
        {
            MenuStrip menu = (MenuStrip)form.Controls.Find("menuStripMain", true).Single();
            return MenuItems(menu.Items).Single(i => i.Name == name);
        }

        private static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(MenuItems(i.DropDownItems)));
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        ///   Runs answer on the first window of the type that shows, from a timer (it also ticks in
        ///   modal loops).
        /// </summary>
        public static void WhenOpen<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T open = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (open != null)
                {
                    timer.Dispose();
                    answer(open);
                }
            };
            timer.Start();
        }

        /// <summary>
        ///   Opens a modal window with open and, once it shows, runs work on it, closes it and
        ///   disposes it (Mono's finalizer of an undisposed dialog can fail on a disposed owner).
        /// </summary>
        public static void WhileModal<T>(Action open, Action<T> work) where T : Form
        {
            Exception failure = null;
            T shown = null;
            WhenOpen<T>(window =>
            {
                shown = window;
                try
                {
                    work(window);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }

                if (!window.IsDisposed)
                {
                    window.Close();
                }
            });
            open();

            // The main window repaints where the window was before the check ends the program.
            WaitFor(() => false, 300);
            if (shown != null)
            {
                shown.Dispose();
            }

            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>
        ///   A new temporary folder holding the files given as pairs of relative path and text.
        /// </summary>
        public static string NewFolder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            for (int i = 0; i < files.Length; i += 2)
            {
                string path = Path.Combine(folder, files[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, files[i + 1]);
            }
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
