namespace RalbeTix.ChatClient
{
    partial class FrmChat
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChat));
            this.tStripChat = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAllOnToday = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFromArc = new System.Windows.Forms.ToolStripButton();
            this.tsBtnGridCopy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnGridQuotes = new System.Windows.Forms.ToolStripButton();
            this.tBtnAutoFit = new System.Windows.Forms.ToolStripButton();
            this.sStripChat = new System.Windows.Forms.StatusStrip();
            this.ttssLblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.cntxMnuChat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMidQuotes = new System.Windows.Forms.ToolStripMenuItem();
            this.bindSrcСhatMessages = new System.Windows.Forms.BindingSource(this.components);
            this.dsChatData = new RalbeTix.IChatData.DataSetChatData();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dtgViewChat = new RalbeTix.ChatClient.Support.DataGridViewVirtual();
            this.richTxtBxChatMessage = new System.Windows.Forms.RichTextBox();
            this.tStripRichTxtBx = new System.Windows.Forms.ToolStrip();
            this.tsBtnCopy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCut = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPaste = new System.Windows.Forms.ToolStripButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRichTxtClear = new System.Windows.Forms.Button();
            this.btnSendMessage = new System.Windows.Forms.Button();
            this.dtgColChatMessageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColMsgSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColMsgReceiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColChatMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tStripChat.SuspendLayout();
            this.sStripChat.SuspendLayout();
            this.cntxMnuChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcСhatMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChatData)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewChat)).BeginInit();
            this.tStripRichTxtBx.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tStripChat
            // 
            this.tStripChat.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStripChat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsBtnAllOnToday,
            this.tsBtnFromArc,
            this.tsBtnGridCopy,
            this.tsBtnGridQuotes,
            this.tBtnAutoFit});
            this.tStripChat.Location = new System.Drawing.Point(0, 0);
            this.tStripChat.Name = "tStripChat";
            this.tStripChat.Size = new System.Drawing.Size(636, 25);
            this.tStripChat.TabIndex = 0;
            this.tStripChat.Text = "toolStrip1";
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.Image = global::RalbeTix.ChatClient.Properties.Resources.refresh24;
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new System.Drawing.Size(75, 22);
            this.tsBtnRefresh.Text = "Оновити";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // tsBtnAllOnToday
            // 
            this.tsBtnAllOnToday.Image = global::RalbeTix.ChatClient.Properties.Resources.List;
            this.tsBtnAllOnToday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAllOnToday.Name = "tsBtnAllOnToday";
            this.tsBtnAllOnToday.Size = new System.Drawing.Size(43, 22);
            this.tsBtnAllOnToday.Text = "Всі";
            this.tsBtnAllOnToday.Click += new System.EventHandler(this.tsBtnAllOnToday_Click);
            // 
            // tsBtnFromArc
            // 
            this.tsBtnFromArc.Image = global::RalbeTix.ChatClient.Properties.Resources.history;
            this.tsBtnFromArc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFromArc.Name = "tsBtnFromArc";
            this.tsBtnFromArc.Size = new System.Drawing.Size(56, 22);
            this.tsBtnFromArc.Text = "Архів";
            this.tsBtnFromArc.Click += new System.EventHandler(this.tsBtnFromArc_Click);
            // 
            // tsBtnGridCopy
            // 
            this.tsBtnGridCopy.Image = global::RalbeTix.ChatClient.Properties.Resources.copy;
            this.tsBtnGridCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnGridCopy.Name = "tsBtnGridCopy";
            this.tsBtnGridCopy.Size = new System.Drawing.Size(85, 22);
            this.tsBtnGridCopy.Text = "Копіювати";
            this.tsBtnGridCopy.Click += new System.EventHandler(this.tsMiCopy_Click);
            // 
            // tsBtnGridQuotes
            // 
            this.tsBtnGridQuotes.Image = global::RalbeTix.ChatClient.Properties.Resources.quote;
            this.tsBtnGridQuotes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnGridQuotes.Name = "tsBtnGridQuotes";
            this.tsBtnGridQuotes.Size = new System.Drawing.Size(65, 22);
            this.tsBtnGridQuotes.Text = "Цитата";
            this.tsBtnGridQuotes.Click += new System.EventHandler(this.tsMidQuotes_Click);
            // 
            // tBtnAutoFit
            // 
            this.tBtnAutoFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnAutoFit.Image = global::RalbeTix.ChatClient.Properties.Resources.Grid_Row_Height;
            this.tBtnAutoFit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnAutoFit.Name = "tBtnAutoFit";
            this.tBtnAutoFit.Size = new System.Drawing.Size(23, 22);
            this.tBtnAutoFit.Text = "Показати все";
            this.tBtnAutoFit.Visible = false;
            this.tBtnAutoFit.Click += new System.EventHandler(this.tBtnAutoFit_Click);
            // 
            // sStripChat
            // 
            this.sStripChat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ttssLblMessage});
            this.sStripChat.Location = new System.Drawing.Point(0, 440);
            this.sStripChat.Name = "sStripChat";
            this.sStripChat.Size = new System.Drawing.Size(636, 22);
            this.sStripChat.TabIndex = 1;
            this.sStripChat.Text = "statusStrip1";
            // 
            // ttssLblMessage
            // 
            this.ttssLblMessage.Name = "ttssLblMessage";
            this.ttssLblMessage.Size = new System.Drawing.Size(10, 17);
            this.ttssLblMessage.Text = "!";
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
            // bindSrcСhatMessages
            // 
            this.bindSrcСhatMessages.DataMember = "ChatMessages";
            this.bindSrcСhatMessages.DataSource = this.dsChatData;
            // 
            // dsChatData
            // 
            this.dsChatData.DataSetName = "DataSetChatData";
            this.dsChatData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.Controls.Add(this.dtgViewChat);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.richTxtBxChatMessage);
            this.splitContainer.Panel2.Controls.Add(this.tStripRichTxtBx);
            this.splitContainer.Panel2.Controls.Add(this.panelButtons);
            this.splitContainer.Size = new System.Drawing.Size(636, 415);
            this.splitContainer.SplitterDistance = 300;
            this.splitContainer.TabIndex = 2;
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
            this.dtgViewChat.Location = new System.Drawing.Point(0, 0);
            this.dtgViewChat.MultiSelect = false;
            this.dtgViewChat.Name = "dtgViewChat";
            this.dtgViewChat.ReadOnly = true;
            this.dtgViewChat.RowHeadersVisible = false;
            this.dtgViewChat.RowHeadersWidth = 25;
            this.dtgViewChat.Size = new System.Drawing.Size(636, 300);
            this.dtgViewChat.TabIndex = 0;
            this.dtgViewChat.VirtualBindingSource = this.bindSrcСhatMessages;
            this.dtgViewChat.VirtualMode = true;
            this.dtgViewChat.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewChat_CellFormatting);
            this.dtgViewChat.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgViewChat_CellMouseDown);
            // 
            // richTxtBxChatMessage
            // 
            this.richTxtBxChatMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtBxChatMessage.Location = new System.Drawing.Point(0, 25);
            this.richTxtBxChatMessage.Name = "richTxtBxChatMessage";
            this.richTxtBxChatMessage.Size = new System.Drawing.Size(533, 86);
            this.richTxtBxChatMessage.TabIndex = 1;
            this.richTxtBxChatMessage.Text = "";
            // 
            // tStripRichTxtBx
            // 
            this.tStripRichTxtBx.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStripRichTxtBx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnCopy,
            this.tsBtnCut,
            this.tsBtnPaste});
            this.tStripRichTxtBx.Location = new System.Drawing.Point(0, 0);
            this.tStripRichTxtBx.Name = "tStripRichTxtBx";
            this.tStripRichTxtBx.Size = new System.Drawing.Size(533, 25);
            this.tStripRichTxtBx.TabIndex = 2;
            this.tStripRichTxtBx.Text = "toolStrip1";
            // 
            // tsBtnCopy
            // 
            this.tsBtnCopy.Image = global::RalbeTix.ChatClient.Properties.Resources.copy;
            this.tsBtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCopy.Name = "tsBtnCopy";
            this.tsBtnCopy.Size = new System.Drawing.Size(85, 22);
            this.tsBtnCopy.Text = "Копіювати";
            this.tsBtnCopy.Click += new System.EventHandler(this.tsBtnCopy_Click);
            // 
            // tsBtnCut
            // 
            this.tsBtnCut.Image = global::RalbeTix.ChatClient.Properties.Resources.cut;
            this.tsBtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCut.Name = "tsBtnCut";
            this.tsBtnCut.Size = new System.Drawing.Size(74, 22);
            this.tsBtnCut.Text = "Вирізати";
            this.tsBtnCut.Click += new System.EventHandler(this.tsBtnCut_Click);
            // 
            // tsBtnPaste
            // 
            this.tsBtnPaste.Image = global::RalbeTix.ChatClient.Properties.Resources.paste;
            this.tsBtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPaste.Name = "tsBtnPaste";
            this.tsBtnPaste.Size = new System.Drawing.Size(76, 22);
            this.tsBtnPaste.Text = "Вставити";
            this.tsBtnPaste.Click += new System.EventHandler(this.tsBtnPaste_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.label1);
            this.panelButtons.Controls.Add(this.btnRichTxtClear);
            this.panelButtons.Controls.Add(this.btnSendMessage);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons.Location = new System.Drawing.Point(533, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(103, 111);
            this.panelButtons.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(17, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "(Cttl+Enter)";
            // 
            // btnRichTxtClear
            // 
            this.btnRichTxtClear.Image = global::RalbeTix.ChatClient.Properties.Resources.delete16;
            this.btnRichTxtClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRichTxtClear.Location = new System.Drawing.Point(6, 72);
            this.btnRichTxtClear.Name = "btnRichTxtClear";
            this.btnRichTxtClear.Size = new System.Drawing.Size(85, 23);
            this.btnRichTxtClear.TabIndex = 1;
            this.btnRichTxtClear.Text = "Очистити";
            this.btnRichTxtClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRichTxtClear.UseVisualStyleBackColor = true;
            this.btnRichTxtClear.Click += new System.EventHandler(this.btnRichTxtClear_Click);
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Image = global::RalbeTix.ChatClient.Properties.Resources.Send16;
            this.btnSendMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendMessage.Location = new System.Drawing.Point(6, 25);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Size = new System.Drawing.Size(85, 23);
            this.btnSendMessage.TabIndex = 0;
            this.btnSendMessage.Text = "Надіслати";
            this.btnSendMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSendMessage.UseVisualStyleBackColor = true;
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Format = "G";
            dataGridViewCellStyle2.NullValue = null;
            this.dtgColCreateDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgColCreateDate.HeaderText = "Дата/Час";
            this.dtgColCreateDate.Name = "dtgColCreateDate";
            this.dtgColCreateDate.ReadOnly = true;
            this.dtgColCreateDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtgColCreateDate.Width = 70;
            // 
            // dtgColChatMessage
            // 
            this.dtgColChatMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgColChatMessage.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtgColChatMessage.HeaderText = "Чат";
            this.dtgColChatMessage.Name = "dtgColChatMessage";
            this.dtgColChatMessage.ReadOnly = true;
            this.dtgColChatMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 462);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.sStripChat);
            this.Controls.Add(this.tStripChat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmChat";
            this.ShowInTaskbar = false;
            this.Text = "ЧАТ:";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChat_FormClosing);
            this.Load += new System.EventHandler(this.FrmChat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmChat_KeyDown);
            this.tStripChat.ResumeLayout(false);
            this.tStripChat.PerformLayout();
            this.sStripChat.ResumeLayout(false);
            this.sStripChat.PerformLayout();
            this.cntxMnuChat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcСhatMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChatData)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewChat)).EndInit();
            this.tStripRichTxtBx.ResumeLayout(false);
            this.tStripRichTxtBx.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip tStripChat;
        private System.Windows.Forms.StatusStrip sStripChat;
        private System.Windows.Forms.SplitContainer splitContainer;
        private RalbeTix.ChatClient.Support.DataGridViewVirtual dtgViewChat;
        private System.Windows.Forms.RichTextBox richTxtBxChatMessage;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.ToolStripButton tsBtnRefresh;
        private System.Windows.Forms.BindingSource bindSrcСhatMessages;
        private RalbeTix.IChatData.DataSetChatData dsChatData;
        private System.Windows.Forms.Button btnSendMessage;
        private System.Windows.Forms.ToolStripStatusLabel ttssLblMessage;
        private System.Windows.Forms.ToolStripButton tsBtnAllOnToday;
        private System.Windows.Forms.ContextMenuStrip cntxMnuChat;
        private System.Windows.Forms.ToolStripMenuItem tsMiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsMidQuotes;
        private System.Windows.Forms.ToolStripButton tsBtnFromArc;
        private System.Windows.Forms.ToolStrip tStripRichTxtBx;
        private System.Windows.Forms.ToolStripButton tsBtnCopy;
        private System.Windows.Forms.ToolStripButton tsBtnCut;
        private System.Windows.Forms.ToolStripButton tsBtnPaste;
        private System.Windows.Forms.ToolStripButton tBtnAutoFit;
        private System.Windows.Forms.ToolStripButton tsBtnGridCopy;
        private System.Windows.Forms.ToolStripButton tsBtnGridQuotes;
        private System.Windows.Forms.Button btnRichTxtClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColChatMessageID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColMsgSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColMsgReceiver;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColCreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColChatMessage;
    }
}
