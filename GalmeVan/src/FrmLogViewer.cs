/*
 * Shows a caller-supplied list of log messages in a read-only grid, and lets a checkbox re-parent
 * the window through the Win32 SetParent call. The constructor stores the list and applies any
 * saved form settings. Load binds the list to the grid and reads the MDI parent's handle. The
 * checkbox handler calls MakeOnTop, which uses hWndMdiParent and hWnd, the state shared with Load.
 * Both start at 0, so checking the box before Load has stored a handle changes nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;

using UIConfig;
using UIConfig.Forms;
using System.Runtime.InteropServices;

namespace GalmeVan {
    public class FrmLogViewer : UIForm	{
        /// <summary>
        /// Set by the constructor and bound in Load; a null list leaves the grid without rows.
        /// </summary>
        public List<LogMessage> lstClassesMessageLog;
        /// <summary>
        /// Parent returned by the last SetParent in MakeOnTop; it is 0 until then, or if that call
        /// failed.
        /// </summary>
        private int hWnd;
        /// <summary>
        /// MDI parent handle read in Load and narrowed with ToInt32; it stays 0 if Load could not
        /// read it.
        /// </summary>
        private int hWndMdiParent;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tStrip;
        private System.Windows.Forms.Panel pnInfo;
        private System.Windows.Forms.DataGridView dtgViewLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtLogMessage;
        private System.Windows.Forms.CheckBox chkAlwaysTop;

        /// <summary>
        /// Win32 SetParent with handles passed as int; it returns the previous parent handle, or 0
        /// on failure.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetParent")]
        public static extern int SetParent(int hWndChild, int hWndNewParent);

        public FrmLogViewer(List<LogMessage> lst)
        {
            try
            {
                lstClassesMessageLog = lst;

                InitializeComponent();
                FormStartPosition fsp = this.StartPosition;
                // Manual lets saved bounds apply. When GetFrmConfiguration returns false, the
                // designer's start position is put back.
                this.StartPosition = FormStartPosition.Manual;

                if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = fsp;
            }
            catch (Exception e) {
                CLogger.WriteToLog(e.Message);
            }
        }
        #region FrmLogViewer_Load
        private void FrmLogViewer_Load(object sender, EventArgs e)
        {
            try
            {
                if (lstClassesMessageLog != null)
                {
                    // Set before DataSource so the column binds to LogMessageString. The caller's
                    // list is bound as is, not copied.
                    dtgColTxtLogMessage.DataPropertyName = "LogMessageString";
                    dtgViewLog.DataSource = lstClassesMessageLog;
                }
                // Without an MDI parent this throws and a message box shows. hWndMdiParent then
                // stays 0, so checking the box does nothing.
                hWndMdiParent = this.MdiParent.Handle.ToInt32();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Always On Top Checkbox Control
        /// <summary>
        /// Задает положение формы - всегда повер, или помещает на заранее запущенный mdichild.
        /// </summary>
        public void MakeOnTop()
        {	
            // Checking moves the window into the MDI parent's handle. Unchecking moves it back to
            // the parent saved then, only if one was saved.
            if (chkAlwaysTop.Checked){
                        if (hWndMdiParent != 0){
                            hWnd = SetParent(this.Handle.ToInt32(), hWndMdiParent);
                        }
                    }
                    else
                    {
                        if (hWnd != 0){
                            SetParent(this.Handle.ToInt32(), hWnd);
                        }
                    }
        }
        #endregion

        /// <summary>
        /// Runs on every check and uncheck, so MakeOnTop always acts on the box state at that
        /// moment.
        /// </summary>
        private void chkAlwaysTop_CheckedChanged(object sender, EventArgs e)
        {
            MakeOnTop();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only when Dispose is called explicitly, not from
            // the finalizer path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogViewer));
            this.tStrip = new System.Windows.Forms.ToolStrip();
            this.pnInfo = new System.Windows.Forms.Panel();
            this.chkAlwaysTop = new System.Windows.Forms.CheckBox();
            this.dtgViewLog = new System.Windows.Forms.DataGridView();
            this.dtgColTxtLogMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewLog)).BeginInit();
            this.SuspendLayout();
            // 
            // tStrip
            // 
            this.tStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip.Location = new System.Drawing.Point(0, 0);
            this.tStrip.Name = "tStrip";
            this.tStrip.Size = new System.Drawing.Size(528, 25);
            this.tStrip.TabIndex = 0;
            this.tStrip.Text = "toolStrip1";
            // 
            // pnInfo
            // 
            this.pnInfo.Controls.Add(this.chkAlwaysTop);
            this.pnInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnInfo.Location = new System.Drawing.Point(0, 324);
            this.pnInfo.Name = "pnInfo";
            this.pnInfo.Size = new System.Drawing.Size(528, 26);
            this.pnInfo.TabIndex = 1;
            // 
            // chkAlwaysTop
            // 
            this.chkAlwaysTop.AutoSize = true;
            this.chkAlwaysTop.Location = new System.Drawing.Point(3, 3);
            this.chkAlwaysTop.Name = "chkAlwaysTop";
            this.chkAlwaysTop.Size = new System.Drawing.Size(140, 17);
            this.chkAlwaysTop.TabIndex = 28;
            this.chkAlwaysTop.Text = "Понад іншими вікнами";
            this.chkAlwaysTop.UseVisualStyleBackColor = true;
            this.chkAlwaysTop.CheckedChanged += new System.EventHandler(this.chkAlwaysTop_CheckedChanged);
            // 
            // dtgViewLog
            // 
            this.dtgViewLog.AllowUserToAddRows = false;
            this.dtgViewLog.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dtgViewLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgViewLog.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColTxtLogMessage});
            this.dtgViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewLog.Location = new System.Drawing.Point(0, 25);
            this.dtgViewLog.Name = "dtgViewLog";
            this.dtgViewLog.ReadOnly = true;
            this.dtgViewLog.RowHeadersVisible = false;
            this.dtgViewLog.Size = new System.Drawing.Size(528, 299);
            this.dtgViewLog.TabIndex = 2;
            // 
            // dtgColTxtLogMessage
            // 
            this.dtgColTxtLogMessage.HeaderText = "Повідомлення";
            this.dtgColTxtLogMessage.Name = "dtgColTxtLogMessage";
            this.dtgColTxtLogMessage.ReadOnly = true;
            this.dtgColTxtLogMessage.Width = 500;
            // 
            // FrmLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 350);
            this.Controls.Add(this.dtgViewLog);
            this.Controls.Add(this.pnInfo);
            this.Controls.Add(this.tStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogViewer";
            this.ShowInTaskbar = false;
            this.Text = "Протокол повідомлень";
            this.Load += new System.EventHandler(this.FrmLogViewer_Load);
            this.pnInfo.ResumeLayout(false);
            this.pnInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
