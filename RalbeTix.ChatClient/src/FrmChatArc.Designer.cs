namespace RalbeTix.ChatClient
{
    partial class FrmChatArc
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblTo;
            System.Windows.Forms.Label lblFrom;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChatArc));
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.btnDelMessage = new System.Windows.Forms.Button();
            this.btnLoadArc = new System.Windows.Forms.Button();
            this.dtPickEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtPickStartDate = new System.Windows.Forms.DateTimePicker();
            this.sStripChatArc = new System.Windows.Forms.StatusStrip();
            this.bindSrcСhatMessages = new System.Windows.Forms.BindingSource(this.components);
            this.dsChatData = new RalbeTix.IChatData.DataSetChatData();
            this.cntxMnuChat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMidQuotes = new System.Windows.Forms.ToolStripMenuItem();
            this.dtgViewChat = new RalbeTix.ChatClient.Support.DataGridViewVirtual();
            this.dtgColChatMessageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColMsgSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColMsgReceiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColChatMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblTo = new System.Windows.Forms.Label();
            lblFrom = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcСhatMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChatData)).BeginInit();
            this.cntxMnuChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewChat)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTo
            // 
            lblTo.Dock = System.Windows.Forms.DockStyle.Left;
            lblTo.Location = new System.Drawing.Point(164, 0);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(22, 22);
            lblTo.TabIndex = 4;
            lblTo.Text = "по:";
            lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFrom
            // 
            lblFrom.Dock = System.Windows.Forms.DockStyle.Left;
            lblFrom.Location = new System.Drawing.Point(0, 0);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(71, 22);
            lblFrom.TabIndex = 3;
            lblFrom.Text = "За период з:";
            lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnClearHistory);
            this.panelTop.Controls.Add(this.btnDelMessage);
            this.panelTop.Controls.Add(this.btnLoadArc);
            this.panelTop.Controls.Add(this.dtPickEndDate);
            this.panelTop.Controls.Add(lblTo);
            this.panelTop.Controls.Add(this.dtPickStartDate);
            this.panelTop.Controls.Add(lblFrom);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(616, 22);
            this.panelTop.TabIndex = 0;
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClearHistory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClearHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearHistory.ForeColor = System.Drawing.Color.Maroon;
            this.btnClearHistory.Image = global::RalbeTix.ChatClient.Properties.Resources.delete16;
            this.btnClearHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearHistory.Location = new System.Drawing.Point(470, 0);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(112, 22);
            this.btnClearHistory.TabIndex = 6;
            this.btnClearHistory.Text = "Видалити всі";
            this.btnClearHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // btnDelMessage
            // 
            this.btnDelMessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelMessage.Image = global::RalbeTix.ChatClient.Properties.Resources.delete16;
            this.btnDelMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelMessage.Location = new System.Drawing.Point(381, 0);
            this.btnDelMessage.Name = "btnDelMessage";
            this.btnDelMessage.Size = new System.Drawing.Size(89, 22);
            this.btnDelMessage.TabIndex = 5;
            this.btnDelMessage.Text = "Видалити";
            this.btnDelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelMessage.UseVisualStyleBackColor = true;
            this.btnDelMessage.Click += new System.EventHandler(this.btnDelMessage_Click);
            // 
            // btnLoadArc
            // 
            this.btnLoadArc.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLoadArc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoadArc.Image = global::RalbeTix.ChatClient.Properties.Resources.import16;
            this.btnLoadArc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoadArc.Location = new System.Drawing.Point(279, 0);
            this.btnLoadArc.Name = "btnLoadArc";
            this.btnLoadArc.Size = new System.Drawing.Size(102, 22);
            this.btnLoadArc.TabIndex = 2;
            this.btnLoadArc.Text = "Завантажити";
            this.btnLoadArc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadArc.UseVisualStyleBackColor = true;
            this.btnLoadArc.Click += new System.EventHandler(this.btnLoadArc_Click);
            // 
            // dtPickEndDate
            // 
            this.dtPickEndDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtPickEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickEndDate.Location = new System.Drawing.Point(186, 0);
            this.dtPickEndDate.Name = "dtPickEndDate";
            this.dtPickEndDate.Size = new System.Drawing.Size(93, 20);
            this.dtPickEndDate.TabIndex = 1;
            // 
            // dtPickStartDate
            // 
            this.dtPickStartDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtPickStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickStartDate.Location = new System.Drawing.Point(71, 0);
            this.dtPickStartDate.Name = "dtPickStartDate";
            this.dtPickStartDate.Size = new System.Drawing.Size(93, 20);
            this.dtPickStartDate.TabIndex = 0;
            // 
            // sStripChatArc
            // 
            this.sStripChatArc.Location = new System.Drawing.Point(0, 415);
            this.sStripChatArc.Name = "sStripChatArc";
            this.sStripChatArc.Size = new System.Drawing.Size(616, 22);
            this.sStripChatArc.TabIndex = 1;
            this.sStripChatArc.Text = "statusStrip1";
            // 
            // bindSrcСhatMessages
            // 
            this.bindSrcСhatMessages.DataMember = "ChatMessagesArc";
            this.bindSrcСhatMessages.DataSource = this.dsChatData;
            // 
            // dsChatData
            // 
            this.dsChatData.DataSetName = "DataSetChatData";
            this.dsChatData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cntxMnuChat
            // 
            this.cntxMnuChat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMiCopy,
            this.tsMidQuotes});
            this.cntxMnuChat.Name = "cntxMnuChat";
            this.cntxMnuChat.Size = new System.Drawing.Size(133, 48);
            // 
            // tsMiCopy
            // 
            this.tsMiCopy.Name = "tsMiCopy";
            this.tsMiCopy.Size = new System.Drawing.Size(132, 22);
            this.tsMiCopy.Text = "Копіювати";
            this.tsMiCopy.Click += new System.EventHandler(this.tsMiCopy_Click);
            // 
            // tsMidQuotes
            // 
            this.tsMidQuotes.Name = "tsMidQuotes";
            this.tsMidQuotes.Size = new System.Drawing.Size(132, 22);
            this.tsMidQuotes.Text = "Цитата";
            this.tsMidQuotes.Click += new System.EventHandler(this.tsMidQuotes_Click);
            // 
            // dtgViewChat
            // 
            this.dtgViewChat.AllowUserToAddRows = false;
            this.dtgViewChat.AllowUserToDeleteRows = false;
            this.dtgViewChat.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgViewChat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewChat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewChat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColChatMessageID,
            this.dtgColMsgSender,
            this.dtgColMsgReceiver,
            this.dtgColCreateDate,
            this.dtgColChatMessage});
            this.dtgViewChat.ContextMenuStrip = this.cntxMnuChat;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgViewChat.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtgViewChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewChat.Location = new System.Drawing.Point(0, 22);
            this.dtgViewChat.MultiSelect = false;
            this.dtgViewChat.Name = "dtgViewChat";
            this.dtgViewChat.ReadOnly = true;
            this.dtgViewChat.RowHeadersVisible = false;
            this.dtgViewChat.Size = new System.Drawing.Size(616, 393);
            this.dtgViewChat.TabIndex = 3;
            this.dtgViewChat.VirtualBindingSource = this.bindSrcСhatMessages;
            this.dtgViewChat.VirtualMode = true;
            this.dtgViewChat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewChat_CellDoubleClick);
            this.dtgViewChat.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewChat_CellFormatting);
            // 
            // dtgColChatMessageID
            // 
            this.dtgColChatMessageID.HeaderText = "ID";
            this.dtgColChatMessageID.Name = "dtgColChatMessageID";
            this.dtgColChatMessageID.ReadOnly = true;
            this.dtgColChatMessageID.Visible = false;
            this.dtgColChatMessageID.Width = 40;
            // 
            // dtgColMsgSender
            // 
            this.dtgColMsgSender.HeaderText = "Sender";
            this.dtgColMsgSender.Name = "dtgColMsgSender";
            this.dtgColMsgSender.ReadOnly = true;
            this.dtgColMsgSender.Visible = false;
            this.dtgColMsgSender.Width = 50;
            // 
            // dtgColMsgReceiver
            // 
            this.dtgColMsgReceiver.HeaderText = "Receiver";
            this.dtgColMsgReceiver.Name = "dtgColMsgReceiver";
            this.dtgColMsgReceiver.ReadOnly = true;
            this.dtgColMsgReceiver.Visible = false;
            this.dtgColMsgReceiver.Width = 50;
            // 
            // dtgColCreateDate
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle6.Format = "G";
            dataGridViewCellStyle6.NullValue = null;
            this.dtgColCreateDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtgColCreateDate.HeaderText = "Дата/Час";
            this.dtgColCreateDate.Name = "dtgColCreateDate";
            this.dtgColCreateDate.ReadOnly = true;
            this.dtgColCreateDate.Width = 70;
            // 
            // dtgColChatMessage
            // 
            this.dtgColChatMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtgColChatMessage.HeaderText = "Чат";
            this.dtgColChatMessage.Name = "dtgColChatMessage";
            this.dtgColChatMessage.ReadOnly = true;
            // 
            // FrmChatArc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 437);
            this.Controls.Add(this.dtgViewChat);
            this.Controls.Add(this.sStripChatArc);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChatArc";
            this.ShowInTaskbar = false;
            this.Text = "Архів ";
            this.Load += new System.EventHandler(this.FrmChatArc_Load);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcСhatMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChatData)).EndInit();
            this.cntxMnuChat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewChat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.StatusStrip sStripChatArc;
        private ChatClient.Support.DataGridViewVirtual dtgViewChat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColChatMessageID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColMsgSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColMsgReceiver;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColCreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColChatMessage;
        private System.Windows.Forms.Button btnLoadArc;
        private System.Windows.Forms.DateTimePicker dtPickEndDate;
        private System.Windows.Forms.DateTimePicker dtPickStartDate;
        private IChatData.DataSetChatData dsChatData;
        private System.Windows.Forms.BindingSource bindSrcСhatMessages;
        private System.Windows.Forms.ContextMenuStrip cntxMnuChat;
        private System.Windows.Forms.ToolStripMenuItem tsMiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsMidQuotes;
        private System.Windows.Forms.Button btnClearHistory;
        private System.Windows.Forms.Button btnDelMessage;
    }
}
