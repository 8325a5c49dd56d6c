/*
 * Displays Global._EventHeading followed by Global._EventHistory in a read-only, unwrapped text
 * box. A half-second timer reloads that text only when Global._LastEventTime differs from the time
 * taken at the last load.
 */
using System;
using System.Windows.Forms;

namespace NumBlock
{
    /// <summary>
    /// Read-only view of the session's event history. It shows the text again whenever
    /// Global._LastEventTime moves on while the view is open.
    /// </summary>
    public class EventsView : Form
    {
        private DateTime dtLastEventShown;

        public EventsView()
        {
            InitializeComponent();
            ShowEvents();
        }

        private void ShowEvents()
        {
            // The time is read before the text. If an event lands between the two reads, the older
            // stored time makes the next tick reload, whereas reading the time last could miss
            // that event.
            dtLastEventShown = Global._LastEventTime;
            txtEvents.Text = Global._EventHeading + Global._EventHistory;
        }

        private void TimerRefresh_Tick(object sender, EventArgs e)
        {
            // Testing for inequality rather than for a later time also reloads if the time moves
            // backwards.
            if (Global._LastEventTime != dtLastEventShown)
            {
                ShowEvents();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Lets Main's Report menu create a new form next time.
            Global._EventsViewShowing = false;
        }

        #region Designer stuff

        private System.Windows.Forms.TextBox txtEvents;
        private System.Windows.Forms.Timer timerRefresh;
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
            this.txtEvents = new System.Windows.Forms.TextBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txtEvents
            // 
            this.txtEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEvents.Multiline = true;
            this.txtEvents.Name = "txtEvents";
            this.txtEvents.ReadOnly = true;
            this.txtEvents.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtEvents.WordWrap = false;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
            // 
            // EventsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 400);
            this.Controls.Add(this.txtEvents);
            this.Name = "EventsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NumBlock Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
