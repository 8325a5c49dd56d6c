/*
 * Drives Main's menu items through TestSession and checks the windows and registry values they
 * produce. Options must open once, save each choice as soon as its control changes, and keep the
 * Run value in step with the start-with-Windows box. A Run value that disagrees with the stored
 * setting is reported and wins on the check box. About and Report must open once and open again
 * after closing.
 */
using System.Windows.Forms;
using Xunit;
using static NumBlock.Tests.TestSession;

namespace NumBlock.Tests
{
    public class MenuWindowTests
    {
        private static string RunValue() =>
            (string)Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RunKey)?.GetValue("NumBlock");

        [Fact]
        public void OptionsSavesTheAlertAndIconChoicesAndOpensOnce()
        {
            using (TestSession session = new TestSession())
            {
                session.Start();
                session.Click("toolStripMenuItem_Options");
                // The second click tests the open-once guard: Assert.Single below fails if it
                // added another Options form.
                session.Click("toolStripMenuItem_Options");
                Options options = Assert.Single(Open<Options>());

                CheckBox alert = (CheckBox)Field(options, "chkDisplayAlertWhenBombed");
                alert.Checked = false;
                // Each change of the box is stored at once, with the form still open.
                Assert.Equal("0", Setting("Alert"));
                alert.Checked = true;
                Assert.Equal("1", Setting("Alert"));

                ((RadioButton)Field(options, "optPosh")).Checked = true;
                // Picking the posh icon stores "1" and also updates the shared
                // Global._NumLockIconChoice.
                Assert.Equal("1", Setting("TrayIcon"));
                Assert.Equal(1, Global._NumLockIconChoice);

                // Loading the stored posh choice must not save plain on the way.
                options.Close();
                session.Click("toolStripMenuItem_Options");
                Assert.True(((RadioButton)Field(Assert.Single(Open<Options>()), "optPosh")).Checked);
                Assert.Equal("1", Setting("TrayIcon"));
            }
        }

        [Fact]
        public void StartWithWindowsWritesTheSettingAndTheRunValue()
        {
            using (TestSession session = new TestSession())
            {
                session.Start();
                // The TestSession constructor has already removed the Run value, so setting and
                // Run value now agree on off and loading shows no message.
                Set("AutoStart", "0");
                session.Click("toolStripMenuItem_Options");
                CheckBox autoStart = (CheckBox)Field(Assert.Single(Open<Options>()), "chkAutoStart");
                Assert.False(autoStart.Checked);

                autoStart.Checked = true;
                Assert.Equal("1", Setting("AutoStart"));
                // The Run value holds the executable path wrapped in quotes, the same text
                // StartupFolderSwitch writes.
                Assert.Equal("\"" + Application.ExecutablePath + "\"", RunValue());

                autoStart.Checked = false;
                Assert.Equal("0", Setting("AutoStart"));
                Assert.Null(RunValue());
                // Turning the option on and then off shows the notice twice, once per change, and
                // the closer timer recorded both texts.
                Assert.Equal(2, session.Messages.FindAll(m => m.StartsWith("This change will only come into effect")).Count);
            }
        }

        [Fact]
        public void RunValueThatDisagreesAtLoadIsReportedAndWins()
        {
            using (TestSession session = new TestSession())
            {
                session.Start();
                Set("AutoStart", "0");
                // Only the presence of the Run value is tested at load, so any text here counts as
                // on while the stored setting says 0.
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RunKey).SetValue("NumBlock", "NumBlock.exe");
                session.Click("toolStripMenuItem_Options");

                Assert.StartsWith("Unexpected Event", Assert.Single(session.Messages));
                Assert.True(((CheckBox)Field(Assert.Single(Open<Options>()), "chkAutoStart")).Checked);
                // The box follows the Run value, yet the stored setting stays 0, so loading did
                // not write the box back.
                Assert.Equal("0", Setting("AutoStart"));
            }
        }

        [Fact]
        public void AboutOpensOnceAndAgainAfterClosing()
        {
            using (TestSession session = new TestSession())
            {
                session.Start();
                session.Click("toolStripMenuItem_About");
                session.Click("toolStripMenuItem_About");
                AboutBox about = Assert.Single(Open<AboutBox>());
                Assert.Equal("(c) 2019 - Pelsaza Pty Ltd", ((Label)Field(about, "lblCopyright")).Text);

                about.Close();
                session.Click("toolStripMenuItem_About");
                // A different instance proves the closed form was not reused: closing cleared the
                // flag and the menu built a new AboutBox.
                Assert.NotSame(about, Assert.Single(Open<AboutBox>()));
            }
        }

        [Fact]
        public void ReportShowsTheHistoryAndFollowsNewEvents()
        {
            using (TestSession session = new TestSession())
            {
                // Starting disabled keeps restores out of the history, so the only new lines come
                // from the two clicks.
                Set("Enabled", "0");
                session.Start();
                session.Click("toolStripMenuItem_Report");
                TextBox text = (TextBox)Field(Assert.Single(Open<EventsView>()), "txtEvents");
                Assert.Equal(Global._EventHeading + Global._EventHistory, text.Text);

                // On and off again at once, so no restore adds an event of its own.
                session.Click("toolStripMenuItem_Active");
                session.Click("toolStripMenuItem_Active");
                // The text box changes only through the view's refresh timer, so the test pumps
                // until the line added by the second click shows at the end.
                Assert.True(Pump(() => text.Text.EndsWith("Monitoring - DISABLED\r\n")));
            }
        }
    }
}
