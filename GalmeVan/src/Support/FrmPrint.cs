/*
 * Shows an HTML document in a WebBrowser so the user can preview it and send it to the printer.
 * Each constructor builds the controls first and then loads content: a string, a MemoryStream, or
 * a Uri that is only navigated to when the form loads. Each constructor then tries to restore a
 * saved window position through GetFrmConfiguration, keeping the designer start position if that
 * returns false. Any constructor error is shown in a message box instead of being thrown, so the
 * caller still gets a form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace GalmeVan.Support
{
    /// <summary>
    /// Надання можливості здійснити попередній перегляд
    /// та Друк документів. 
    /// </summary>
	public class FrmPrint : UIConfig.Forms.UIForm  
    {
        /// <summary>
        /// Only the Uri constructor sets this; FrmPrint_Load navigates to it, and for the other
        /// constructors it stays null.
        /// </summary>
        private Uri strUrl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton tsBtnPreview;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;

		/// <summary>
		/// Write-only, and can be set after construction to replace whatever document the browser
		/// is showing.
		/// </summary>
		public string HtmlText
		{
            set
            {
                this.webBrowser.DocumentText = value;
            }
		}

        public FrmPrint()
        {
            try
            {
                this.InitializeComponent();
                // The designer start position is kept so it can be restored if no saved placement
                // exists.
                FormStartPosition _FormPos = StartPosition;

                // Manual is set first so that any location applied by GetFrmConfiguration is not
                // overridden when the form is shown.
                this.StartPosition = FormStartPosition.Manual;
                if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = _FormPos;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        public FrmPrint(String strText)
        {
            try
            {
                this.InitializeComponent();
                // This must follow InitializeComponent, because webBrowser is created there.
                this.webBrowser.DocumentText = strText;
                FormStartPosition _FormPos = StartPosition;

                this.StartPosition = FormStartPosition.Manual;
                if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = _FormPos;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

		public FrmPrint(System.Uri strUrl)
		{
            try
            {
                this.InitializeComponent();
                // Navigation is deferred to the Load event, so nothing is fetched until the form
                // is shown.
                this.strUrl = strUrl;

                FormStartPosition _FormPos = StartPosition;

                this.StartPosition = FormStartPosition.Manual;
                if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = _FormPos;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
		}

        public FrmPrint(MemoryStream ms)
        {
            try
            {
                this.InitializeComponent();
                // The browser reads its document from this stream.
                this.webBrowser.DocumentStream = ms;

                FormStartPosition _FormPos = StartPosition;

                this.StartPosition = FormStartPosition.Manual;
                if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = _FormPos;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

		private void tsBtnPreview_Click(object sender, EventArgs e)
		{
            // Preview and printing work on whatever document the browser has loaded at the time of
            // the click.
            webBrowser.ShowPrintPreviewDialog();
		}

		private void tsBtnPrint_Click(object sender, EventArgs e)
		{
            webBrowser.Print();
		}

		private void FrmPrint_Load(object sender, EventArgs e)
		{
			// The null check lets the string, stream and default constructors share this Load
			// handler without navigating anywhere.
			if(strUrl != null)
				this.webBrowser.Navigate(this.strUrl);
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

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnPreview,
            this.toolStripLabel1,
            this.tsBtnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(598, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnPreview
            // 
            this.tsBtnPreview.Image = GalmeVan.Properties.Resources.Print_Preview;
            this.tsBtnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPreview.Name = "tsBtnPreview";
            this.tsBtnPreview.Size = new System.Drawing.Size(136, 22);
            this.tsBtnPreview.Text = "Попередній перегляд";
            this.tsBtnPreview.Click += new System.EventHandler(this.tsBtnPreview_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(19, 22);
            this.toolStripLabel1.Text = "    ";
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.Image = GalmeVan.Properties.Resources.Printer;
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(53, 22);
            this.tsBtnPrint.Text = "Друк";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 25);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(598, 445);
            this.webBrowser.TabIndex = 1;
            // 
            // FrmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 470);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Друкована форма документа";
            this.Load += new System.EventHandler(this.FrmPrint_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
