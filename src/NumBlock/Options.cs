/*
 * Settings dialog that shows the stored alert, auto-start and tray-icon choices and writes each
 * change back through Toolbox.Registry as soon as it is made. The constructor fills the controls
 * with bIsLoading set, which stops the two checkbox handlers from writing settings or touching the
 * Run key during load. Auto-start is checked against the Run registry key through
 * StartupFolderSwitch, and the key wins on a mismatch. Icon choices also update
 * Global._NumLockIconChoice, which Main's timer watches while Global._OptionsShowing is true;
 * closing the dialog clears that flag.
 */
using System;
using System.Windows.Forms;
using Toolbox;

namespace NumBlock
{
    public class Options : Form
    {

        /// <summary>
        /// True only while the constructor runs SettingsLoad; setting Checked in code raises
        /// CheckedChanged, so the checkbox handlers return early while it is set.
        /// </summary>
        bool bIsLoading;

        public Options()
        {
            InitializeComponent();
            bIsLoading = true;
            SettingsLoad();
            bIsLoading = false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Clearing the flag lets Main build a new dialog next time and ends Main's watch for
            // icon changes.
            Global._OptionsShowing = false;
        }

        private void SettingsLoad()
        {
            /***********************************************
             * AlertWhenBombed
            ************************************************/
            // read
            chkDisplayAlertWhenBombed.Checked = (Toolbox.Registry.Read(RegistryKey.Alert, "1") == "1");

            /***********************************************
             * Auto start
            ************************************************/
            //load with user settings setting 
            chkAutoStart.Checked = (Toolbox.Registry.Read(RegistryKey.AutoStart, "1") == "1");

            //Test if it is a valid registry key
            using (StartupFolderSwitch sfs = new StartupFolderSwitch())
            {
                // On a mismatch the checkbox is made to match the Run key; because bIsLoading is
                // still true the handler does not run, and the stored AutoStart value stays as it
                // was.
                bool bRegistryKeyIsThere = sfs.TestStartupRegistryKey();
                bool bCheckValue = chkAutoStart.Checked;

                if (bRegistryKeyIsThere != bCheckValue)
                {
                    // Refresh paints the dialog before the modal message box appears over it.
                    this.Refresh();
                    MessageBox.Show("Unexpected Event: Software\\Microsoft\\Windows\\CurrentVersion\\Run registry key value does not match last setting. Changed to match Registry");
                    chkAutoStart.Checked = bRegistryKeyIsThere;
                }
            }

            /***********************************************
             * Normal or posh icons
            ************************************************/
            optPlain.Checked = Toolbox.Registry.Read(RegistryKey.TrayIcon, "0") == "0";
            // Radio buttons in one container uncheck each other, so the last of these two
            // assignments that sets true decides the registry-based choice.
            optPosh.Checked = Toolbox.Registry.Read(RegistryKey.TrayIcon, "0") == "1";

            // Global._NumLockIconChoice wins over the registry read; the radio handlers have no
            // bIsLoading guard, so a change made here is written back to the registry.
            switch (Global._NumLockIconChoice)
            {
                case 0:
                    optPlain.Checked = true;
                    break;
                case 1:
                    optPosh.Checked = true;
                    break;
                default:
                    break;
            }
        }

        #region Control events

        private void ChkDisplayAlertWhenBombed_CheckedChanged(object sender, EventArgs e)
        {        //do not run events when loading
            if (bIsLoading) return;

            if (chkDisplayAlertWhenBombed.Checked)
            {
                Toolbox.Registry.Write(RegistryKey.Alert, "1");
            }
            else
            {
                Toolbox.Registry.Write(RegistryKey.Alert, "0");
            }
        }

        private void ChkAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            //do not run events when loading
            if (bIsLoading) return;

            // Writes the setting first, then creates or deletes the Run key and tests it again,
            // warning if the key's presence does not follow the change.
            if (chkAutoStart.Checked)
            {
                //Write setting
                Toolbox.Registry.Write(RegistryKey.AutoStart, "1");

                //create Registry
                using (StartupFolderSwitch sfs = new StartupFolderSwitch())
                {
                    sfs.CreateStartupRegistryKey();

                    //then test it
                    if (!sfs.TestStartupRegistryKey())
                    {
                        MessageBox.Show("Unexpected Event: Software\\Microsoft\\Windows\\CurrentVersion\\Run registry key value has been created but is not showing as so");
                    }
                }
            }
            else
            {
                //Write setting
                Toolbox.Registry.Write(RegistryKey.AutoStart, "0");

                //remove Registry


                using (StartupFolderSwitch sfs = new StartupFolderSwitch())
                {
                    sfs.DeleteStartupRegistryKey();

                    if (sfs.TestStartupRegistryKey())
                    {
                        MessageBox.Show("Unexpected Event: Software\\Microsoft\\Windows\\CurrentVersion\\Run registry key vaue has been deleted but is still included in Registry");
                    }
                }
            }

            // Shown after a change in either direction.
            MessageBox.Show("This change will only come into effect next time computer is restarted", "Manual Restart Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void OptPlain_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being set;
            // only the newly checked button acts.
            if (!optPlain.Checked) return;
            Global._NumLockIconChoice = 0;
            saveIconChoice("0");
        }

        private void OptPosh_CheckedChanged(object sender, EventArgs e)
        {
            if (!optPosh.Checked) return;
            Global._NumLockIconChoice = 1;
            saveIconChoice("1");
        }

        private void saveIconChoice(string s)
        {
            // Receives "0" or "1", the only two values Main.On_Start_Load_Icon accepts.
            Toolbox.Registry.Write(RegistryKey.TrayIcon, s);
        }


        #endregion

        #region Designer stuff

        private System.Windows.Forms.CheckBox chkDisplayAlertWhenBombed;
        private System.Windows.Forms.CheckBox chkAutoStart;
        private System.Windows.Forms.RadioButton optPosh;
        private System.Windows.Forms.RadioButton optPlain;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.chkDisplayAlertWhenBombed = new System.Windows.Forms.CheckBox();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.optPosh = new System.Windows.Forms.RadioButton();
            this.optPlain = new System.Windows.Forms.RadioButton();
            this.lblIcon = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDisplayAlertWhenBombed
            // 
            this.chkDisplayAlertWhenBombed.AutoSize = true;
            this.chkDisplayAlertWhenBombed.Location = new System.Drawing.Point(170, 24);
            this.chkDisplayAlertWhenBombed.Name = "chkDisplayAlertWhenBombed";
            this.chkDisplayAlertWhenBombed.Size = new System.Drawing.Size(420, 24);
            this.chkDisplayAlertWhenBombed.TabIndex = 0;
            this.chkDisplayAlertWhenBombed.Text = "Display a message when NumLock change is detected";
            this.chkDisplayAlertWhenBombed.UseVisualStyleBackColor = true;
            this.chkDisplayAlertWhenBombed.CheckedChanged += new System.EventHandler(this.ChkDisplayAlertWhenBombed_CheckedChanged);
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Checked = true;
            this.chkAutoStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoStart.Location = new System.Drawing.Point(170, 70);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(300, 24);
            this.chkAutoStart.TabIndex = 1;
            this.chkAutoStart.Text = "Start NumBlock when Windows starts";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.CheckedChanged += new System.EventHandler(this.ChkAutoStart_CheckedChanged);
            // 
            // optPosh
            // 
            this.optPosh.Image = ((System.Drawing.Image)(resources.GetObject("optPosh.Image")));
            this.optPosh.Location = new System.Drawing.Point(306, 159);
            this.optPosh.Name = "optPosh";
            this.optPosh.Size = new System.Drawing.Size(107, 60);
            this.optPosh.TabIndex = 3;
            this.optPosh.UseVisualStyleBackColor = true;
            this.optPosh.CheckedChanged += new System.EventHandler(this.OptPosh_CheckedChanged);
            // 
            // optPlain
            // 
            this.optPlain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optPlain.Checked = true;
            this.optPlain.Image = ((System.Drawing.Image)(resources.GetObject("optPlain.Image")));
            this.optPlain.Location = new System.Drawing.Point(184, 156);
            this.optPlain.Name = "optPlain";
            this.optPlain.Size = new System.Drawing.Size(93, 60);
            this.optPlain.TabIndex = 4;
            this.optPlain.TabStop = true;
            this.optPlain.UseVisualStyleBackColor = false;
            this.optPlain.CheckedChanged += new System.EventHandler(this.OptPlain_CheckedChanged);
            // 
            // lblIcon
            // 
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new System.Drawing.Point(166, 124);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(111, 20);
            this.lblIcon.TabIndex = 5;
            this.lblIcon.Text = "Icon selection:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(166, 239);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(380, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Changes are saved when changed. Click [X] to Close";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-1, -2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(146, 288);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.Location = new System.Drawing.Point(170, 156);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(15, 60);
            this.panel1.TabIndex = 8;
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 284);
            this.Controls.Add(this.optPlain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblIcon);
            this.Controls.Add(this.optPosh);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.chkDisplayAlertWhenBombed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
