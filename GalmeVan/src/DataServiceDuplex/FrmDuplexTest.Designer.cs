namespace GalmeVan.DataServiceDuplex
{
	partial class FrmDuplexTest
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDuplexTest));
			this.panelTop = new System.Windows.Forms.Panel();
			this.btnTest = new System.Windows.Forms.Button();
			this.txtTradeStep = new System.Windows.Forms.TextBox();
			this.btnSendData = new System.Windows.Forms.Button();
			this.btnUnsubscribe = new System.Windows.Forms.Button();
			this.btnSubscribe = new System.Windows.Forms.Button();
			this.txtMessages = new System.Windows.Forms.RichTextBox();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.btnTest);
			this.panelTop.Controls.Add(this.txtTradeStep);
			this.panelTop.Controls.Add(this.btnSendData);
			this.panelTop.Controls.Add(this.btnUnsubscribe);
			this.panelTop.Controls.Add(this.btnSubscribe);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(414, 33);
			this.panelTop.TabIndex = 0;
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(329, 4);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(75, 23);
			this.btnTest.TabIndex = 14;
			this.btnTest.Text = "Test";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// txtTradeStep
			// 
			this.txtTradeStep.Location = new System.Drawing.Point(86, 3);
			this.txtTradeStep.Name = "txtTradeStep";
			this.txtTradeStep.Size = new System.Drawing.Size(75, 20);
			this.txtTradeStep.TabIndex = 13;
			// 
			// btnSendData
			// 
			this.btnSendData.Location = new System.Drawing.Point(167, 4);
			this.btnSendData.Name = "btnSendData";
			this.btnSendData.Size = new System.Drawing.Size(75, 23);
			this.btnSendData.TabIndex = 11;
			this.btnSendData.Text = "SendData";
			this.btnSendData.UseVisualStyleBackColor = true;
			this.btnSendData.Click += new System.EventHandler(this.btnSendData_Click);
			// 
			// btnUnsubscribe
			// 
			this.btnUnsubscribe.Location = new System.Drawing.Point(248, 4);
			this.btnUnsubscribe.Name = "btnUnsubscribe";
			this.btnUnsubscribe.Size = new System.Drawing.Size(75, 23);
			this.btnUnsubscribe.TabIndex = 12;
			this.btnUnsubscribe.Text = "Unsubscribe";
			this.btnUnsubscribe.UseVisualStyleBackColor = true;
			this.btnUnsubscribe.Click += new System.EventHandler(this.btnUnsubscribe_Click);
			// 
			// btnSubscribe
			// 
			this.btnSubscribe.Location = new System.Drawing.Point(5, 4);
			this.btnSubscribe.Name = "btnSubscribe";
			this.btnSubscribe.Size = new System.Drawing.Size(75, 23);
			this.btnSubscribe.TabIndex = 10;
			this.btnSubscribe.Text = "Subscribe";
			this.btnSubscribe.UseVisualStyleBackColor = true;
			this.btnSubscribe.Click += new System.EventHandler(this.btnSubscribe_Click);
			// 
			// txtMessages
			// 
			this.txtMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMessages.Location = new System.Drawing.Point(0, 33);
			this.txtMessages.Name = "txtMessages";
			this.txtMessages.Size = new System.Drawing.Size(414, 145);
			this.txtMessages.TabIndex = 2;
			this.txtMessages.Text = "";
			// 
			// FrmDuplexTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(414, 178);
			this.Controls.Add(this.txtMessages);
			this.Controls.Add(this.panelTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDuplexTest";
			this.ShowInTaskbar = false;
			this.Text = "Duplex Test";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDuplexTest_FormClosing);
			this.Load += new System.EventHandler(this.FrmDuplexTest_Load);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.TextBox txtTradeStep;
		private System.Windows.Forms.Button btnSendData;
		private System.Windows.Forms.Button btnUnsubscribe;
		private System.Windows.Forms.Button btnSubscribe;
		private System.Windows.Forms.RichTextBox txtMessages;
		private System.Windows.Forms.Button btnTest;
	}
}
