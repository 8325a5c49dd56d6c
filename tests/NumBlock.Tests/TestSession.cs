/*
 * Gives each test a clean run of the real Main on the test's own thread. The constructor wipes the
 * settings key, the NumBlock Run value and the shared Global state, and points the report folder
 * at a new temporary path. Main's timers and the message-box closer tick only while messages are
 * processed, so tests call Pump to let time pass. Dispose disposes every form still open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NumBlock.Tests
{
    /// <summary>
    /// Fresh settings and report folder for the real Main, run on the test's thread. Its timer
    /// ticks while the test pumps; message boxes are closed as they open and their texts kept.
    /// </summary>
    public sealed class TestSession : IDisposable
    {
        private const string SettingsKey = @"Software\Pelsaza\NumBlock";
        public const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public readonly List<string> Messages = new List<string>();
        public Main Main;
        /// <summary>
        /// A message box blocks in its own modal loop, which still dispatches this timer's ticks,
        /// so the box is read and closed and the blocked code carries on.
        /// </summary>
        private readonly System.Windows.Forms.Timer messageBoxCloser = new System.Windows.Forms.Timer { Interval = 100 };

        public TestSession()
        {
            // Passing false means no error when the key or the value is already absent.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RunKey).DeleteValue("NumBlock", false);
            Global._EventHistory = null;
            Global._NumLockIconChoice = 0;
            Global._OptionsShowing = Global._AboutShowing = Global._EventsViewShowing = false;
            // A random folder under temp with a trailing separator, so file names can be appended
            // directly, as the exit test does for the log path.
            Global._ReportFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            messageBoxCloser.Tick += (sender, e) =>
            {
                // Message boxes are found by their form's type name, and their text is read from a
                // private field.
                foreach (Form box in Open<Form>().Where(f => f.GetType().Name == "MessageBoxForm"))
                {
                    Messages.Add((string)Field(box, "msgbox_text"));
                    box.Close();
                }
            };
            messageBoxCloser.Start();
        }

        /// <summary>Shows a new Main and pumps until its Starting tick has run.</summary>
        public void Start()
        {
            Main = new Main();
            Main.Show();
            // Returns once Main's first tick has moved the status off Starting, within Pump's
            // default of 10 seconds.
            Assert.True(Pump(() => Status != "Starting"));
        }

        /// <summary>
        /// Numlock_Status is a private field of Main, and its text is the state name, such as
        /// "Monitoring".
        /// </summary>
        public string Status => Field(Main, "Numlock_Status").ToString();

        public void Click(string menuItem) => ((ToolStripMenuItem)Field(Main, menuItem)).PerformClick();

        public static string Setting(string name) =>
            (string)Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SettingsKey)?.GetValue(name);

        public static void Set(string name, string value) =>
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SettingsKey).SetValue(name, value);

        /// <summary>
        /// Only non-public instance fields are searched, so a wrong name leaves GetField with null
        /// and the call throws.
        /// </summary>
        public static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Returns a copied list, so forms can be closed or disposed while it is being iterated.
        /// </summary>
        public static List<T> Open<T>() => Application.OpenForms.OfType<T>().ToList();

        /// <summary>Processes messages until the condition holds or the time runs out; returns the condition.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more after the loop, so a result reached on the last
            // DoEvents still counts.
            return until();
        }

        public void Dispose()
        {
            messageBoxCloser.Dispose();
            foreach (Form form in Open<Form>())
            {
                // Main may already be disposed here, by this loop or by exiting, and calling
                // Dispose again has no further effect.
                form.Dispose();
            }
            Main?.Dispose();
        }
    }
}
