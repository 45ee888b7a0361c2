namespace RalbeTix.ChatClient
{
    partial class FrmChatClients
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChatClients));
            this.tStripClients = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOpenChat = new System.Windows.Forms.ToolStripButton();
            this.tsCmbFilter = new System.Windows.Forms.ToolStripComboBox();
            this.bindSrcClients = new System.Windows.Forms.BindingSource(this.components);
            this.dsChatData = new RalbeTix.IChatData.DataSetChatData();
            this.dtgViewClients = new RalbeTix.ChatClient.Support.DataGridViewVirtual();
            this.dtgColArmID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColIsOnLine = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtgColMessageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStripClients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChatData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewClients)).BeginInit();
            this.SuspendLayout();
            // 
            // tStripClients
            // 
            this.tStripClients.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStripClients.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsBtnOpenChat,
            this.tsCmbFilter});
            this.tStripClients.Location = new System.Drawing.Point(0, 0);
            this.tStripClients.Name = "tStripClients";
            this.tStripClients.Size = new System.Drawing.Size(434, 25);
            this.tStripClients.TabIndex = 0;
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.Image = global::RalbeTix.ChatClient.Properties.Resources.refresh24;
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Text = "Оновити";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // tsBtnOpenChat
            // 
            this.tsBtnOpenChat.Image = global::RalbeTix.ChatClient.Properties.Resources.Send16;
            this.tsBtnOpenChat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOpenChat.Name = "tsBtnOpenChat";
            this.tsBtnOpenChat.Text = "Відкрити ЧАТ";
            this.tsBtnOpenChat.Click += new System.EventHandler(this.tsBtnOpenChat_Click);
            // 
            // tsCmbFilter
            // 
            this.tsCmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbFilter.Items.AddRange(new object[] {
            "Всі",
            "Тільки on-line",
            "З непрочитаними",
            "On-line з непрочитаними"});
            this.tsCmbFilter.Name = "tsCmbFilter";
            this.tsCmbFilter.Size = new System.Drawing.Size(170, 25);
            this.tsCmbFilter.SelectedIndexChanged += new System.EventHandler(this.tsCmbFilter_SelectedIndexChanged);
            // 
            // bindSrcClients
            // 
            this.bindSrcClients.DataMember = "ChatClients";
            this.bindSrcClients.DataSource = this.dsChatData;
            // 
            // dsChatData
            // 
            this.dsChatData.DataSetName = "DataSetChatData";
            this.dsChatData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dtgViewClients
            // 
            this.dtgViewClients.AllowUserToAddRows = false;
            this.dtgViewClients.AllowUserToDeleteRows = false;
            this.dtgViewClients.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewClients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColArmID,
            this.dtgColClientName,
            this.dtgColIsOnLine,
            this.dtgColMessageCount});
            this.dtgViewClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewClients.MultiSelect = false;
            this.dtgViewClients.Name = "dtgViewClients";
            this.dtgViewClients.ReadOnly = true;
            this.dtgViewClients.RowHeadersVisible = false;
            this.dtgViewClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgViewClients.TabIndex = 1;
            this.dtgViewClients.VirtualBindingSource = this.bindSrcClients;
            this.dtgViewClients.VirtualMode = true;
            this.dtgViewClients.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewClients_CellDoubleClick);
            // 
            // dtgColArmID
            // 
            this.dtgColArmID.DataPropertyName = "ArmID";
            this.dtgColArmID.HeaderText = "Робоче місце";
            this.dtgColArmID.Name = "dtgColArmID";
            this.dtgColArmID.ReadOnly = true;
            // 
            // dtgColClientName
            // 
            this.dtgColClientName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtgColClientName.DataPropertyName = "ClientName";
            this.dtgColClientName.HeaderText = "Назва";
            this.dtgColClientName.Name = "dtgColClientName";
            this.dtgColClientName.ReadOnly = true;
            // 
            // dtgColIsOnLine
            // 
            this.dtgColIsOnLine.DataPropertyName = "IsOnLine";
            this.dtgColIsOnLine.HeaderText = "On-line";
            this.dtgColIsOnLine.Name = "dtgColIsOnLine";
            this.dtgColIsOnLine.ReadOnly = true;
            this.dtgColIsOnLine.Width = 60;
            // 
            // dtgColMessageCount
            // 
            this.dtgColMessageCount.DataPropertyName = "MessageCount";
            this.dtgColMessageCount.HeaderText = "Непрочитані";
            this.dtgColMessageCount.Name = "dtgColMessageCount";
            this.dtgColMessageCount.ReadOnly = true;
            this.dtgColMessageCount.Width = 90;
            // 
            // FrmChatClients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 262);
            this.Controls.Add(this.dtgViewClients);
            this.Controls.Add(this.tStripClients);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmChatClients";
            this.ShowInTaskbar = false;
            this.Text = "ЧАТ: контакти";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChatClients_FormClosing);
            this.Load += new System.EventHandler(this.FrmChatClients_Load);
            this.tStripClients.ResumeLayout(false);
            this.tStripClients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChatData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewClients)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip tStripClients;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.ToolStripButton tsBtnOpenChat;
        private System.Windows.Forms.ToolStripComboBox tsCmbFilter;
        private System.Windows.Forms.BindingSource bindSrcClients;
        private RalbeTix.IChatData.DataSetChatData dsChatData;
        private RalbeTix.ChatClient.Support.DataGridViewVirtual dtgViewClients;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColArmID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColClientName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtgColIsOnLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColMessageCount;
    }
}
