/*
 * Runs the real monitoring loop and checks what it does. Restores are logged, the NumLock state
 * read back through xset flips once per restore, and alert windows appear only when Alert is "1"
 * and then close by themselves. The Active item stops and restarts logging, closing the hidden
 * Main form leaves it running, and a stored Enabled of "0" starts with monitoring off.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static NumBlock.Tests.TestSession;

namespace NumBlock.Tests
{
    public class MonitoringTests
    {
        private const string Restored = "NumLock OFF! Set to ON";

        /// <summary>The display's NumLock state, as xset reports it.</summary>
        private static bool NumLockOn()
        {
            // The shell is bypassed because output redirection requires UseShellExecute to be
            // false.
            Process xset = Process.Start(new ProcessStartInfo("xset", "q") { UseShellExecute = false, RedirectStandardOutput = true });
            string state = xset.StandardOutput.ReadToEnd();
            xset.WaitForExit();
            // \s+ absorbs the padding that xset puts between the label and its value.
            return Regex.IsMatch(state, @"Num Lock:\s+on");
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void RestoreLogsSendsTheKeyAndShowsTheAlertWhenAsked(string alert)
        {
            using (TestSession session = new TestSession())
            {
                Set("Alert", alert);
                // Read before Start, since a restore may already run while Start is pumping.
                bool numLockBefore = NumLockOn();
                session.Start();
                Assert.True(Pump(() => Global._EventHistory.Contains(Restored)));

                // Under Mono every Monitoring tick finds NumLock off, so each restore toggles it.
                int restores = Regex.Matches(Global._EventHistory, Regex.Escape(Restored)).Count;
                // Worked example: NumLock on before with 3 restores gives true ^ true = off, while
                // 2 restores gives true ^ false = on.
                Assert.Equal(numLockBefore ^ (restores % 2 == 1), NumLockOn());
                var alerts = Open<Boom>();
                // One Boom is expected per restore when alerts are on, and none when they are off.
                Assert.Equal(alert == "1" ? restores : 0, alerts.Count);
                if (alert == "1")
                {
                    // The first alert must dispose itself through its own two-second timer; 5000
                    // ms leaves a margin.
                    Assert.True(Pump(() => alerts[0].IsDisposed, 5000));
                }
            }
        }

        [Fact]
        public void ActiveSwitchesMonitoringOffAndBackOn()
        {
            using (TestSession session = new TestSession())
            {
                session.Start();
                ToolStripMenuItem active = (ToolStripMenuItem)Field(session.Main, "toolStripMenuItem_Active");

                session.Click("toolStripMenuItem_Active");
                Assert.Equal("0", Setting("Enabled"));
                Assert.EndsWith("NumLock Activity Monitoring - DISABLED\r\n", Global._EventHistory);
                string history = Global._EventHistory;
                // A full second with a condition that never holds gives the timers time to tick,
                // and the history must not grow while monitoring is disabled.
                Pump(() => false, 1000);
                Assert.Equal(history, Global._EventHistory);
                Assert.False(active.Checked);

                session.Click("toolStripMenuItem_Active");
                Assert.Equal("1", Setting("Enabled"));
                Assert.EndsWith("NumLock Activity Monitoring - ACTIVE\r\n", Global._EventHistory);
                // After re-enabling, restores must resume, so the history ends with a restore
                // line.
                Assert.True(Pump(() => Global._EventHistory.EndsWith(Restored + "\r\n")));
                Assert.True(active.Checked);
            }
        }

        [Fact]
        public void ClosingTheHiddenFormKeepsMonitoring()
        {
            using (TestSession session = new TestSession())
            {
                session.Start();
                // The assertions require this close to leave Main undisposed and still adding
                // events.
                session.Main.Close();
                Assert.False(session.Main.IsDisposed);
                string history = Global._EventHistory;
                Assert.True(Pump(() => Global._EventHistory.Length > history.Length));
            }
        }

        [Fact]
        public void StoredDisabledStartsWithMonitoringOff()
        {
            using (TestSession session = new TestSession())
            {
                Set("Enabled", "0");
                session.Start();
                Pump(() => false, 1000);

                Assert.DoesNotContain(Restored, Global._EventHistory);
                Assert.False(((ToolStripMenuItem)Field(session.Main, "toolStripMenuItem_Active")).Checked);
            }
        }
    }
}
