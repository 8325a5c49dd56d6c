/*
 * Shows a topmost alert that appears without taking focus and closes itself on the first tick of
 * its two-second timer. The timer is enabled inside InitializeComponent, so the countdown runs
 * from construction rather than from Show.
 */
using System;
using System.Windows.Forms;

namespace NumBlock
{
    /// <summary>
    /// Alert shown at each restore when the alert option is on. It closes itself after a couple
    /// of seconds and does not take the keyboard focus from the user's window.
    /// </summary>
    public class Boom : Form
    {
        public Boom()
        {
            InitializeComponent();
        }

        protected override bool ShowWithoutActivation => true;

        private void TimerClose_Tick(object sender, EventArgs e)
        {
            // Stopped first so the close runs on one tick only, even if Close does not finish
            // before the interval passes again.
            timerClose.Stop();
            this.Close();
        }

        #region Designer stuff

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer timerClose;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "NumLock was found OFF and has been set back ON";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerClose
            // 
            this.timerClose.Enabled = true;
            this.timerClose.Interval = 2000;
            this.timerClose.Tick += new System.EventHandler(this.TimerClose_Tick);
            // 
            // Boom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 80);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Boom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NumBlock";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
