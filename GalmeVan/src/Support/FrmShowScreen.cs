/*
 * Shows a bitmap in a window filled by a docked PictureBox, with the image handed in through the
 * constructor.
 */
using System;
using System.Windows.Forms;

namespace GalmeVan.Support
{
	public class FrmShowScreen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictBxScreen;
		private System.ComponentModel.IContainer components;

		public FrmShowScreen(System.Drawing.Bitmap bmp)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // A null bitmap is accepted, and the form then opens with an empty picture box.
            if (bmp != null)
            {
                pictBxScreen.Image = bmp;
            }
		}

		private void FrmShowScreen_Load(object sender, System.EventArgs e)
		{
			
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
            this.pictBxScreen = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictBxScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // pictBxScreen
            // 
            this.pictBxScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictBxScreen.Location = new System.Drawing.Point(0, 0);
            this.pictBxScreen.Name = "pictBxScreen";
            this.pictBxScreen.Size = new System.Drawing.Size(608, 372);
            this.pictBxScreen.TabIndex = 0;
            this.pictBxScreen.TabStop = false;
            // 
            // FrmShowScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 372);
            this.Controls.Add(this.pictBxScreen);
            this.Name = "FrmShowScreen";
            this.Text = "Show Screen";
            this.Load += new System.EventHandler(this.FrmShowScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictBxScreen)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
