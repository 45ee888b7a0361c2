namespace GalmeVan.Charts
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnFrmVolume = new System.Windows.Forms.Button();
            this.btnFrmCandlestick = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnFrmVolume
            // 
            this.btnFrmVolume.Location = new System.Drawing.Point(12, 12);
            this.btnFrmVolume.Name = "btnFrmVolume";
            this.btnFrmVolume.Size = new System.Drawing.Size(93, 23);
            this.btnFrmVolume.TabIndex = 1;
            this.btnFrmVolume.Text = "FrmVolume";
            this.btnFrmVolume.UseVisualStyleBackColor = true;
            this.btnFrmVolume.Click += new System.EventHandler(this.btnFrmVolume_Click);
            // 
            // btnFrmCandlestick
            // 
            this.btnFrmCandlestick.Location = new System.Drawing.Point(12, 52);
            this.btnFrmCandlestick.Name = "btnFrmCandlestick";
            this.btnFrmCandlestick.Size = new System.Drawing.Size(93, 23);
            this.btnFrmCandlestick.TabIndex = 2;
            this.btnFrmCandlestick.Text = "FrmCandlestick";
            this.btnFrmCandlestick.UseVisualStyleBackColor = true;
            this.btnFrmCandlestick.Click += new System.EventHandler(this.btnFrmCandlestick_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 92);
            this.Controls.Add(this.btnFrmCandlestick);
            this.Controls.Add(this.btnFrmVolume);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Text = "Строковий ринок - Графіки";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnFrmVolume;
        private System.Windows.Forms.Button btnFrmCandlestick;
    }
}
