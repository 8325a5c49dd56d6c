using System;
using System.Reflection;
using System.Windows.Forms;

namespace NumBlock
{
    /// <summary>
    /// Shows the program's name, version and copyright from the assembly's attributes.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Assembly assembly = typeof(AboutBox).Assembly;
            lblProduct.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            lblVersion.Text = "Version " + assembly.GetName().Version;
            lblCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Lets Main's About menu create a new form next time.
            Global._AboutShowing = false;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Designer stuff

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnOK;

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(24, 20);
            this.lblProduct.Name = "lblProduct";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(24, 50);
            this.lblVersion.Name = "lblVersion";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(24, 80);
            this.lblCopyright.Name = "lblCopyright";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(280, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 32);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 170);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About NumBlock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
