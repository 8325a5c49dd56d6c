/*
 * Runs as a hidden, timer-driven tray monitor that keeps NumLock switched on. Each tick of
 * timerMain advances a small state machine held in Numlock_Status, which goes from Starting
 * through SettingIcons to Monitoring and ends at UserExiting. In Monitoring, when monitoring is
 * active and NumLock is found off, it is turned back on, an event line is added to
 * Global._EventHistory and the tray icon briefly shows a trigger image. Menu handlers only flip
 * fields or Numlock_Status, and the next tick acts on them. On Windows shutdown or Exit, the
 * collected history is appended to a monthly log file; other close requests just hide the form.
 */
using NumBlock.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Toolbox;

namespace NumBlock
{
    public class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each of these three holds the last child form opened from the tray menu; the matching
        /// Global showing flag, not a null check, decides whether a new one is made or this one is
        /// brought to the front.
        /// </summary>
        private EventsView eventsView = null;
        private AboutBox aboutBox = null;
        private Options options = null;

        //Varaiables not Status driven
        private bool Numlock_Active_Monitoring = false;
        /// <summary>
        /// Both are loaded from the registry once in the constructor; Numlock_Alert is not read
        /// again afterwards, so a later change to the stored alert setting does not reach this
        /// field.
        /// </summary>
        private bool Numlock_Alert = false;

        //Status driven variables
        private Status Numlock_Status = Status.Starting;
        /// <summary>
        /// Counts timer ticks after NumLock was forced back on, with 0 meaning idle: it is set to
        /// 1, incremented on every Monitoring tick, and reset to 0 once it reaches 10 *
        /// iNumlockFlagOnSeconds.
        /// </summary>
        private int iNumlockFlag = 0;

        //Icon Choice monitor while Options open
        int iConFlagWhenOptionsOpened = -1;

        //Seconds for icon flag change when NumLock disabled (times 1. then times 10 (10 tics (0.1Seconds) per second)
        private readonly int iNumlockFlagOnSeconds = 2;

        #region Designer Stuff

        /// <summary>
        /// Gdi32 call that returns a handle to a rounded-rectangle region; the constructor uses it
        /// to clip the corners of the borderless form.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // height of ellipse
            int nHeightEllipse // width of ellipse
        );

        /// <summary>
        /// No Interval is set in InitializeComponent, so the timer keeps the WinForms default of
        /// 100 ms, which the tick counting in TimerMain_Tick relies on.
        /// </summary>
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Active;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_About;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Report;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Options;
        #endregion


        public Main()
        {
            // Cleared first because TimerMain_Tick and OnFormClosing both test it; a true value
            // would stop the state machine and let any close go through.
            Global._ErrorFlag = false;
            InitializeComponent();
            // The region is built from the size at this moment, with 50-pixel corner ellipses, and
            // is not rebuilt if the form is resized later.
            this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 50, 50)); // Round the corners

            //Load run variables

            Numlock_Active_Monitoring = Read_active_status();
            Numlock_Alert = Read_alert_status();

            //Go
            timerMain.Enabled = true;
        }

        /// <summary>
        /// Only a Windows shutdown or the Exit menu really closes the form and writes the log. Any
        /// other close just hides the window, unless an error has been flagged.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stopped so that no tick runs while the close is being decided; only the hide branch
            // restarts it, and the other branches leave it stopped.
            timerMain.Stop();
            base.OnFormClosing(e);

            // UserExiting is only set by the Exit menu item; the following tick calls
            // Application.Exit, which brings the form here with that status.
            if (e.CloseReason == System.Windows.Forms.CloseReason.WindowsShutDown || Numlock_Status == Status.UserExiting)
            {
                //if closing during shutdown or on user exit
                string sReason = e.CloseReason.ToString();
                // The exit line is added to the history before the history is written out, so each
                // log flush ends with the exit reason.
                Event_file_exit(sReason);

                //then look to see if a history file exists. If not, create new and create heading
                try
                {
                    string sFolder = Global._ReportFolder;
                    string sYearMonth = DateTime.Now.ToString("yyyy-MM");
                    // The report folder is joined straight to the name, so it must end with a path
                    // separator; the result is one file per month, named Log- plus the four-digit
                    // year, a hyphen, the two-digit month and .txt.
                    string sFilename = sFolder + "Log-" + sYearMonth + ".txt";

                    WriteFile(sFilename);
                }
                catch (Exception ex)
                {
                    // Setting the flag makes the timer handler stay idle from here on.
                    Global._ErrorFlag = true;
                    MessageBox.Show(ex.Message, "When trying to write archive report file on exit");
                }
            }
            else if (!Global._ErrorFlag)
            {
                //hide it
                this.Hide();
                // Cancelling the close keeps the form and the tray icon alive, so an ordinary
                // close request becomes a hide.
                e.Cancel = true;
                timerMain.Start();
            }
        }

        /// <summary>
        /// Appends to the monthly log. File.AppendText creates the file when it is missing, so the
        /// heading goes only into a brand-new file, and later runs in the same month add history
        /// only.
        /// </summary>
        private void WriteFile(string path)
        {
            if (!File.Exists(path))
            {
                // Create a file to write to.
                using (StreamWriter sw = File.AppendText(path))
                {
                    sw.Write(Global._EventHeading);
                    sw.Write(Global._EventHistory);
                }
            }
            else
            {
                // This text is always added, making the file longer over time
                // if it is not deleted.
                using (StreamWriter sw = File.AppendText(path))
                {
                    sw.Write(Global._EventHistory);
                }
            }
        }

        /// <summary>
        /// Runs every 100 ms. Once an error is flagged it returns at once, so monitoring stops
        /// while the tray icon stays.
        /// </summary>
        private void TimerMain_Tick(object sender, EventArgs e)
        {
            if (Global._ErrorFlag) return;

            switch (Numlock_Status)
            {
                case Status.Starting:
                    // Starting runs once: it records the program start and any stored message,
                    // loads the icon choice, then pauses before hiding the window.
                    iNumlockFlag = 0;
                    Event_file_reset();
                    On_Start_Msg_Check();
                    On_Start_Load_Icon();
                    // The pause blocks the UI thread for four seconds, so the window stays on
                    // screen that long before it is hidden.
                    Toolbox.Snooze.forXSeconds(4);
                    // Without the report folder the log could never be written, so a failure to
                    // create it stops the program here.
                    if (CheckForSubFolder())
                    {
                        this.Hide();
                        Numlock_Status = Status.SettingIcons;
                    }
                    else
                    {
                        Global._ErrorFlag = true;
                        MessageBox.Show("Cannot continue, cannot create '" + Global._ReportFolder + "' in ProgramFiles");
                        Application.Exit();
                    }
                    break;

                // SettingIcons lasts one tick: it refreshes the tray icon and the menu check from
                // the current fields, then returns to Monitoring.
                case Status.SettingIcons:
                    Set_ticks_and_icons();
                    Numlock_Status = Status.Monitoring;
                    break;

                case Status.Monitoring:
                    Numlock_Status = Status.Monitoring;

                    // Control.IsKeyLocked reports the NumLock toggle state, not whether the key is
                    // held down.
                    if (Control.IsKeyLocked(Keys.NumLock))
                    {
                        // While Options is open and NumLock is on, a changed icon choice causes
                        // one icon refresh; storing the new choice stops it from repeating on
                        // every tick.
                        if (Global._OptionsShowing)
                        {
                            if (iConFlagWhenOptionsOpened != Global._NumLockIconChoice)
                            {
                                iConFlagWhenOptionsOpened = Global._NumLockIconChoice; //small optimization, prevent multiple loads
                                Numlock_Status = Status.SettingIcons;
                            }
                        }
                    }
                    else
                    {
                        // NumLock off is only corrected when monitoring is active; otherwise the
                        // state is left as the user set it.
                        if (Numlock_Active_Monitoring)
                        {
                            //Set LockState for numlock
                            NativeMethods.SetNumlockState(true);

                            //write event history
                            Event_file_activated();

                            //Set "just clicked" icon
                            iNumlockFlag = 1;

                            //Display antimation if required
                            if (Numlock_Alert)
                            {
                                // A new Boom form is created for each correction and shown without
                                // waiting for it.
                                Boom eb = new Boom();
                                eb.Show();
                            }

                            Numlock_Status = Status.SettingIcons;
                        }
                    }

                    //Reset iconflag if required
                    if (iNumlockFlag > 0)
                    {
                        // Worked trace: the correcting tick sets 1 and this line raises it to 2.
                        // The next tick is SettingIcons, which shows the trigger icon because 2
                        // equals iNumlockFlagOnSeconds. Monitoring ticks then count from 3 up to
                        // 20, where the flag is reset and the normal icon returns, about 1.8
                        // seconds later.
                        iNumlockFlag++;
                    }
                    // The count must hit exactly 20; because the increment above only runs while
                    // the flag is above zero, an idle flag of 0 never gets here.
                    if (iNumlockFlag == 10 * iNumlockFlagOnSeconds) //10 * 2 = 20 tics, which is two seconds at 0.1 interval
                    {
                        iNumlockFlag = 0;
                        Numlock_Status = Status.SettingIcons;
                    }
                    break;

                case Status.UserExiting:
                    // Application.Exit raises FormClosing on this form with Numlock_Status already
                    // UserExiting, so the log is written there.
                    Application.Exit();
                    break;

                default:
                    break;

            }
        }

        private void On_Start_Load_Icon()
        {
            // Only the stored values "0" and "1" change the global choice; a missing value reads
            // as "0", and any other value keeps whatever Global._NumLockIconChoice already holds.
            string sResult = Toolbox.Registry.Read(RegistryKey.TrayIcon, "0");
            switch (sResult)
            {
                case "0":
                    Global._NumLockIconChoice = 0;
                    break;
                case "1":
                    Global._NumLockIconChoice = 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false on any exception from the existence check or from folder creation, and the
        /// Starting state treats that as fatal.
        /// </summary>
        private bool CheckForSubFolder()
        {
            try
            {
                string sFolder = Global._ReportFolder;
                if (!Directory.Exists(sFolder))
                {
                    System.IO.Directory.CreateDirectory(sFolder);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The values follow the order in which the timer moves through the states; Monitoring
        /// loops on itself until SettingIcons or UserExiting is set.
        /// </summary>
        public enum Status
        {
            Starting = 0,
            SettingIcons = 1,
            Monitoring = 2,
            UserExiting = 3
        }


        #region FormEvents


        /// <summary>
        /// CheckOnClick has already toggled the menu check. The field is flipped separately and
        /// saved, and the SettingIcons pass on the next tick copies the field back to Checked,
        /// which keeps the two in step.
        /// </summary>
        private void ToolStripMenuItem_Active_Click(object sender, EventArgs e)
        {
            //this line is here for clicks on the checkbox.
            Numlock_Active_Monitoring = !Numlock_Active_Monitoring;
            Write_active_status();
            Numlock_Status = Status.SettingIcons;
            // Logged after the change is applied, so the message reflects the new state.
            Event_file_active_changed(Numlock_Active_Monitoring);
        }

        private void ToolStripMenuItem_Options_Click(object sender, EventArgs e)
        {
            try
            {
                // Options clears Global._OptionsShowing when it closes, so after a close the next
                // click builds a fresh dialog instead of using the closed one.
                if (!Global._OptionsShowing)
                {
                    //try catch to stop unlcikely error caused by using existing form variable options again
                    options = new Options();
                    options.Show();
                    Global._OptionsShowing = true;
                    // Recording the choice when the dialog opens lets the Monitoring state detect
                    // a change made in it.
                    iConFlagWhenOptionsOpened = Global._NumLockIconChoice;
                }
                else
                {
                    options.BringToFront();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error opening or switching to Options. Exit and restart to try again");
            }
        }
        private void ToolStripMenuItem_About_Click(object sender, EventArgs e)
        {
            try
            {
                // Same open-or-focus pattern as Options, keyed on Global._AboutShowing.
                if (!Global._AboutShowing)
                {
                    //try catch to stop unlcikely error caused by using existing form variable aboutBox again
                    aboutBox = new AboutBox();
                    aboutBox.Show();
                    Global._AboutShowing = true;
                }
                else
                {
                    aboutBox.BringToFront();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error opening or switching to About NumBlock. Exit and restart to try again");
            }
        }

        /// <summary>
        /// Double-clicking the tray icon and clicking the Report menu item share one path.
        /// </summary>
        private void NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ToolStripHandleReport();
        }

        private void ToolStripMenuItem_Report_Click(object sender, EventArgs e)
        {
            ToolStripHandleReport();
        }

        private void ToolStripHandleReport()
        {
            try
            {
                // Same open-or-focus pattern as Options and About, keyed on
                // Global._EventsViewShowing.
                if (!Global._EventsViewShowing)
                {
                    //try catch to stop unlcikely error caused by using existing form variable eventsView again
                    eventsView = new EventsView();
                    eventsView.Show();
                    Global._EventsViewShowing = true;
                }
                else
                {
                    eventsView.BringToFront();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error opening or switching to Events Viewer. Exit and restart to try again");
            }
        }

        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            // Exit only changes the state; the actual exit happens on the next timer tick, which
            // is skipped if an error has been flagged.
            Numlock_Status = Status.UserExiting;
        }

        #endregion

        #region Registry access methods using Toolbox.Registry

        private bool Read_alert_status()
        {
            // Only an exact "1" counts as true; a missing value defaults to "1", so alerts start
            // enabled.
            return (Toolbox.Registry.Read(RegistryKey.Alert, "1") == "1");
        }

        private bool Read_active_status()
        {
            // Same rule as the alert setting: monitoring is on unless the stored value is
            // something other than "1".
            return (Toolbox.Registry.Read(RegistryKey.Enabled, "1") == "1");
        }

        private void Write_active_status()
        {
            // Stores "1" or "0", the same form that Read_active_status compares against.
            if (Numlock_Active_Monitoring)
            {
                Toolbox.Registry.Write(RegistryKey.Enabled, "1");
            }
            else
            {
                Toolbox.Registry.Write(RegistryKey.Enabled, "0");
            }
        }
        #endregion

        #region Custom Procedures

        private void Set_ticks_and_icons()
        {
            Icon iNormal = null;
            Icon iOff = null;
            Icon iTrigger = null;


            // Choices 0 and 1 pick between two icon sets; any other value leaves all three null,
            // and the tray icon is then set to null.
            switch (Global._NumLockIconChoice)
            {
                case 0:
                    iNormal = Resources.NumLock1;
                    iOff = Resources.NumLock0;
                    iTrigger = Resources.NumLockTrigger;
                    break;

                case 1:
                    iNormal = Resources.NumLock1B;
                    iOff = Resources.NumLock0B;
                    iTrigger = Resources.NumLockTriggerB;
                    break;

                default:
                    break;
            }

            if (Numlock_Active_Monitoring)
            {
                // The flag equals iNumlockFlagOnSeconds (2) only on the SettingIcons tick right
                // after a correction, as traced in TimerMain_Tick; at 0 the normal icon is shown.
                if (iNumlockFlag == iNumlockFlagOnSeconds)
                {
                    notifyIcon.Icon = iTrigger;
                }
                else
                {
                    notifyIcon.Icon = iNormal;
                }
            }
            else
            {
                // With monitoring off, the off icon shows whatever the flag holds.
                notifyIcon.Icon = iOff;
            }

            toolStripMenuItem_Active.Checked = Numlock_Active_Monitoring;
        }

        private void On_Start_Msg_Check()
        {
            // Stop any presists on registry
            string sMsg = Toolbox.Registry.Read(RegistryKey.AppMsg, "-");
            // "-" marks that no message is pending; writing "-" back after logging means the same
            // message is added only once.
            if (sMsg != "-")
            {
                Global._EventHistory += sMsg;
                Global._LastEventTime = DateTime.Now;
                Toolbox.Registry.Write(RegistryKey.AppMsg, "-");
            }
        }

        private void Event_file_reset()
        {
            // Each event method appends a line with a day/month/year, 24-hour timestamp, ending in
            // CRLF, and updates Global._LastEventTime.
            Global._EventHistory += DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "  :  Program Start\r\n";
            Global._LastEventTime = DateTime.Now;
        }
        private void Event_file_exit(string sReason)
        {
            Global._EventHistory += DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "  :  Program Exit (" + sReason + ")\r\n";
            Global._LastEventTime = DateTime.Now;
        }
        private void Event_file_activated()
        {
            Global._EventHistory += DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "  :  NumLock OFF! Set to ON\r\n";
            Global._LastEventTime = DateTime.Now;
        }
        private void Event_file_active_changed(bool bStatus)
        {
            if (bStatus)
            {
                Global._EventHistory += DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "  :  NumLock Activity Monitoring - ACTIVE\r\n";
            }
            else
            {
                Global._EventHistory += DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "  :  NumLock Activity Monitoring - DISABLED\r\n";
            }
            Global._LastEventTime = DateTime.Now;
        }
        #endregion


        #region Designer stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Active = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Report = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerMain
            // 
            this.timerMain.Enabled = true;
            this.timerMain.Tick += new System.EventHandler(this.TimerMain_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "NumBlock Numlock blocker";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Active,
            this.toolStripSeparator1,
            this.toolStripMenuItem_About,
            this.toolStripMenuItem_Options,
            this.toolStripMenuItem_Report,
            this.toolStripMenuItem_Exit});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(157, 170);
            // 
            // toolStripMenuItem_Active
            // 
            this.toolStripMenuItem_Active.Checked = true;
            this.toolStripMenuItem_Active.CheckOnClick = true;
            this.toolStripMenuItem_Active.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem_Active.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_Active.Name = "toolStripMenuItem_Active";
            this.toolStripMenuItem_Active.Size = new System.Drawing.Size(156, 32);
            this.toolStripMenuItem_Active.Text = "Active";
            this.toolStripMenuItem_Active.ToolTipText = "Click to Activate or Deactivate monitor";
            this.toolStripMenuItem_Active.Click += new System.EventHandler(this.ToolStripMenuItem_Active_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // toolStripMenuItem_About
            // 
            this.toolStripMenuItem_About.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_About.Image")));
            this.toolStripMenuItem_About.Name = "toolStripMenuItem_About";
            this.toolStripMenuItem_About.Size = new System.Drawing.Size(156, 32);
            this.toolStripMenuItem_About.Text = "About";
            this.toolStripMenuItem_About.ToolTipText = "About Pelsaza NumBlock";
            this.toolStripMenuItem_About.Click += new System.EventHandler(this.ToolStripMenuItem_About_Click);
            // 
            // toolStripMenuItem_Options
            // 
            this.toolStripMenuItem_Options.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Options.Image")));
            this.toolStripMenuItem_Options.Name = "toolStripMenuItem_Options";
            this.toolStripMenuItem_Options.Size = new System.Drawing.Size(156, 32);
            this.toolStripMenuItem_Options.Text = "Options";
            this.toolStripMenuItem_Options.ToolTipText = "Preferences. Monitoring disabled while changing";
            this.toolStripMenuItem_Options.Click += new System.EventHandler(this.ToolStripMenuItem_Options_Click);
            // 
            // toolStripMenuItem_Report
            // 
            this.toolStripMenuItem_Report.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Report.Image")));
            this.toolStripMenuItem_Report.Name = "toolStripMenuItem_Report";
            this.toolStripMenuItem_Report.Size = new System.Drawing.Size(156, 32);
            this.toolStripMenuItem_Report.Text = "Report";
            this.toolStripMenuItem_Report.Click += new System.EventHandler(this.ToolStripMenuItem_Report_Click);
            // 
            // toolStripMenuItem_Exit
            // 
            this.toolStripMenuItem_Exit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_Exit.Image")));
            this.toolStripMenuItem_Exit.Name = "toolStripMenuItem_Exit";
            this.toolStripMenuItem_Exit.Size = new System.Drawing.Size(156, 32);
            this.toolStripMenuItem_Exit.Text = "Exit";
            this.toolStripMenuItem_Exit.Click += new System.EventHandler(this.ToolStripMenuItem_Exit_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(142)))), ((int)(((byte)(183)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(388, 97);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pelsaza NumBlock";
            this.TopMost = true;
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
