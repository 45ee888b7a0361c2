/*
 * Shows either a web page or a piece of HTML in a fixed-size dialog that has a single docked
 * browser. A constructor stores the string, and the Load handler later hands it to the browser,
 * either as markup or as an address to navigate to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GalmeVan.Properties;

namespace GalmeVan.Support
{
	public class FrmShowConnect : System.Windows.Forms.Form
    {
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds a URL when bIsHtml is false, or HTML markup when it is true.
        /// </summary>
        string strCAServise = string.Empty;
        /// <summary>
        /// Stays false when the single-argument constructor is used, so that string is always
        /// navigated to as an address.
        /// </summary>
        bool bIsHtml = false;

		public FrmShowConnect(string strUri)
		{
            strCAServise = strUri;
			InitializeComponent();
		}

		/// <summary>
		/// bIsHtml decides how strHtml is used; passing false makes it a URL, as with the other
		/// constructor.
		/// </summary>
		public FrmShowConnect(bool bIsHtml, string strHtml)
		{
            this.bIsHtml = bIsHtml;
            this.strCAServise = strHtml;
            InitializeComponent();
		}

		/// <summary>
		/// Any exception from setting the markup or navigating is shown in a message box owned by
		/// this form, so the dialog still opens.
		/// </summary>
		private void FrmShowConnect_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Content is applied at Load, after InitializeComponent has created the browser.
                if (bIsHtml)
                {
                    webBrowser.DocumentText = strCAServise;
                }
                else
                {
                    webBrowser.Navigate(strCAServise);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message);
            }
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#endregion

        /// <summary>
        /// Wires the Load handler, so each constructor must call this for the stored content to be
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(611, 449);
            this.webBrowser.TabIndex = 0;
            // 
            // FrmShowConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 449);
            this.Controls.Add(this.webBrowser);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowConnect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Перевірка з\'єднання";
            this.Load += new System.EventHandler(this.FrmShowConnect_Load);
            this.ResumeLayout(false);

        }
    }
}
