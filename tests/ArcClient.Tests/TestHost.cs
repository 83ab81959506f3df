using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using ArcClientUi;

namespace ArcClient.Tests
{
    /// <summary>
    /// Starts the main window as Program.Main does and drives it.
    /// </summary>
    internal sealed class TestHost : IDisposable
    {
        /// <summary>
        /// Exceptions that reached the message loop (WinForms would show them in a dialog).
        /// </summary>
        public static readonly List<Exception> LoopErrors = new List<Exception>();

        static TestHost()
        {
            Application.ThreadException += (s, e) => LoopErrors.Add(e.Exception);
        }

        public static string ProgramFolder
        {
            get { return Path.GetDirectoryName(typeof(ArcClientMain).Assembly.Location); }
        }

        public ArcClientMain Form { get; private set; }

        public ArcClientObjMgr ObjMgr
        {
            get { return Form.ArcClientObjMgr; }
        }

        public static TestHost StartMain()
        {
            var host = new TestHost { Form = new ArcClientMain() };
            host.Form.Show();
            Application.DoEvents();
            return host;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static IEnumerable<ToolStripMenuItem> Leaves(ToolStrip strip)
        {
            return strip.Items.OfType<ToolStripMenuItem>().SelectMany(Leaves);
        }

        private static IEnumerable<ToolStripMenuItem> Leaves(ToolStripMenuItem item)
        {
            var children = item.DropDownItems.OfType<ToolStripMenuItem>().ToList();
            return children.Count == 0 ? new[] { item } : children.SelectMany(Leaves);
        }

        /// <summary>
        /// Clicks the item; any form that opens modally is closed again after a short while, and
        /// the forms that were opened are returned (modeless ones stay open).
        /// </summary>
        public static List<Form> ClickClosingDialogs(ToolStripItem item, Action<Form> inspect = null)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<Form>();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal).ToList())
                {
                    seen.Add(f);
                    if (inspect != null) inspect(f);
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                item.PerformClick();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            seen.AddRange(Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && !seen.Contains(f)));
            return seen;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Form.Close();
            }
        }
    }
}
