/*
 * Follows Main from first start to exit. A fresh settings key receives its defaults, the history
 * starts with the start line plus any pending message, the report folder is created and the form
 * stays hidden. The program ends when the report folder cannot be made. At exit the month's log is
 * written, and the next session appends to it.
 */
using System;
using System.IO;
using Xunit;
using static NumBlock.Tests.TestSession;

namespace NumBlock.Tests
{
    public class StartAndExitTests
    {
        [Fact]
        public void StartLogsWritesTheDefaultsCreatesTheFolderAndHidesTheSplash()
        {
            using (TestSession session = new TestSession())
            {
                // The settings key does not exist yet: a plain read gives an empty value.
                Type registry = typeof(Main).Assembly.GetType("Toolbox.Registry");
                Type name = typeof(Main).Assembly.GetType("Toolbox.RegistryKey");
                // Read is static, so it is invoked with a null target, and the Enabled member is
                // parsed from the enum by name.
                Assert.Equal("", registry.GetMethod("Read", new[] { name }).Invoke(null, new[] { Enum.Parse(name, "Enabled") }));
                session.Start();

                // Anchored at both ends, so the history must hold exactly one line: the date, the
                // time, then "  :  Program Start".
                Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d  :  Program Start\r\n$", Global._EventHistory);
                // Defaults are Enabled on, Alert on, the plain icon, and "-" in AppMsg, which the
                // pending-message test shows is what AppMsg returns to once its message is used.
                Assert.Equal(new[] { "1", "1", "0", "-" }, new[] { Setting("Enabled"), Setting("Alert"), Setting("TrayIcon"), Setting("AppMsg") });
                Assert.True(Directory.Exists(Global._ReportFolder));
                Assert.False(session.Main.Visible);
                // Start has already moved the status past Starting to SettingIcons, and a later
                // tick moves it on to Monitoring.
                Assert.Equal("SettingIcons", session.Status);
                Assert.True(Pump(() => session.Status != "SettingIcons"));
                Assert.Equal("Monitoring", session.Status);
            }
        }

        [Fact]
        public void PendingMessageIsAddedAtStartAndCleared()
        {
            using (TestSession session = new TestSession())
            {
                // The stored message carries its own line end and is appended right after the
                // start line.
                Set("AppMsg", "Updated to the new version\r\n");
                session.Start();

                Assert.EndsWith("Program Start\r\nUpdated to the new version\r\n", Global._EventHistory);
                Assert.Equal("-", Setting("AppMsg"));
            }
        }

        [Fact]
        public void BlockedReportFolderShowsTheMessageAndEndsTheProgram()
        {
            using (TestSession session = new TestSession())
            {
                // A file at the folder's path, with the trailing separator trimmed off, prevents
                // the folder from being created.
                File.WriteAllText(Global._ReportFolder.TrimEnd(Path.DirectorySeparatorChar), "a file where the folder should be");
                // Shown without Start, which would assert that the status leaves Starting; this
                // test waits for the form to be disposed instead.
                session.Main = new Main();
                session.Main.Show();

                Assert.True(Pump(() => session.Main.IsDisposed, 15000));
                Assert.StartsWith("Cannot continue, cannot create", Assert.Single(session.Messages));
            }
        }

        [Fact]
        public void ExitWritesTheMonthsLogAndTheNextSessionAppendsWithoutHeading()
        {
            using (TestSession session = new TestSession())
            {
                // The file name carries the current year and month, so both sessions in this test
                // write to the same log.
                string log = Global._ReportFolder + "Log-" + DateTime.Now.ToString("yyyy-MM") + ".txt";
                session.Start();
                session.Click("toolStripMenuItem_Exit");
                Assert.True(Pump(() => session.Main.IsDisposed));

                // The exit line ends with a word in parentheses after Program Exit, and the
                // pattern accepts any word.
                Assert.Matches(@"Program Start\r\n.*  :  Program Exit \(\w+\)\r\n$", Global._EventHistory);
                string firstSession = Global._EventHeading + Global._EventHistory;
                Assert.Equal(firstSession, File.ReadAllText(log));

                // With the history cleared, the file must grow by exactly the second session's
                // history, with no second heading.
                Global._EventHistory = null;
                session.Start();
                session.Click("toolStripMenuItem_Exit");
                Assert.True(Pump(() => session.Main.IsDisposed));

                Assert.Equal(firstSession + Global._EventHistory, File.ReadAllText(log));
            }
        }
    }
}
