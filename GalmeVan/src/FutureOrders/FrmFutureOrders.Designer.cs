namespace GalmeVan.FutureOrders
{
  partial class FrmFutureOrders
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

    private System.Windows.Forms.ToolStripButton tsBtnRefresh;
    private System.Windows.Forms.ToolStripButton tsBtnRemoveOrder;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.Panel pnOrdersFilter;
    private System.Windows.Forms.CheckBox chkIsRejected;
    private System.Windows.Forms.CheckBox chkIsRemoved;
    private System.Windows.Forms.CheckBox chkIsComplete;
    private System.Windows.Forms.CheckBox chkIsActive;
    private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
    private System.Windows.Forms.BindingSource bindSrcOrders;
    private GalmeVan.Support.DataGridViewVirtual dtgViewOrders;
    private System.Windows.Forms.ToolStripButton tsBtnDtgSettungs;
    private System.Windows.Forms.ToolStripButton tsBtnOrderView;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.ToolStripButton tsBtnHelp;
    private System.Windows.Forms.ToolStripButton tsBtnReinstallOrder;
    private System.Windows.Forms.ToolStripButton tsBtnNewOrder;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {

      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFutureOrders));
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
      this.tsBtnNewOrder = new System.Windows.Forms.ToolStripButton();
      this.tsBtnOrderView = new System.Windows.Forms.ToolStripButton();
      this.tsBtnRemoveOrder = new System.Windows.Forms.ToolStripButton();
      this.tsBtnCopyOrder = new System.Windows.Forms.ToolStripButton();
      this.tsBtnReinstallOrder = new System.Windows.Forms.ToolStripButton();
      this.tsBtnDtgSettungs = new System.Windows.Forms.ToolStripButton();
      this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
      this.pnOrdersFilter = new System.Windows.Forms.Panel();
      this.chkIsRejected = new System.Windows.Forms.CheckBox();
      this.chkIsRemoved = new System.Windows.Forms.CheckBox();
      this.chkIsComplete = new System.Windows.Forms.CheckBox();
      this.chkIsActive = new System.Windows.Forms.CheckBox();
      this.bindSrcOrders = new System.Windows.Forms.BindingSource(this.components);
      this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
      this.lblMessage = new System.Windows.Forms.Label();
      this.dtgViewOrders = new GalmeVan.Support.DataGridViewVirtual();
      this.cntxMnuStripOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cntxmiNewOrder = new System.Windows.Forms.ToolStripMenuItem();
      this.cntxmiOrderView = new System.Windows.Forms.ToolStripMenuItem();
      this.cntxmiRemoveOrder = new System.Windows.Forms.ToolStripMenuItem();
      this.cntxmiCopyOrder = new System.Windows.Forms.ToolStripMenuItem();
      this.cntxmiReinstallOrder = new System.Windows.Forms.ToolStripMenuItem();
      this.dtgColOrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtContractCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtContractKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtContractType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtOrderTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtQtyRest = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColChkIsFromClient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.dtgColTxtClientCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtClientOrderNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColChkIsAllowPartExec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.dtgColTxtTermStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtTermEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtIsComplete = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtIsRemoval = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtIsRejected = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dtgColTxtBonus = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.toolStrip.SuspendLayout();
      this.pnOrdersFilter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindSrcOrders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtgViewOrders)).BeginInit();
      this.cntxMnuStripOrders.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsBtnNewOrder,
            this.tsBtnOrderView,
            this.tsBtnRemoveOrder,
            this.tsBtnCopyOrder,
            this.tsBtnReinstallOrder,
            this.tsBtnDtgSettungs,
            this.tsBtnHelp});
      this.toolStrip.Location = new System.Drawing.Point(0, 0);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Size = new System.Drawing.Size(901, 25);
      this.toolStrip.TabIndex = 4;
      this.toolStrip.Text = "toolStrip1";
      // 
      // tsBtnRefresh
      // 
      this.tsBtnRefresh.Image = global::GalmeVan.Properties.Resources.refresh24;
      this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnRefresh.Name = "tsBtnRefresh";
      this.tsBtnRefresh.Size = new System.Drawing.Size(75, 22);
      this.tsBtnRefresh.Text = "Оновити";
      this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
      // 
      // tsBtnNewOrder
      // 
      this.tsBtnNewOrder.Image = global::GalmeVan.Properties.Resources.plus;
      this.tsBtnNewOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnNewOrder.Name = "tsBtnNewOrder";
      this.tsBtnNewOrder.Size = new System.Drawing.Size(104, 22);
      this.tsBtnNewOrder.Text = "Додати заявку";
      this.tsBtnNewOrder.Click += new System.EventHandler(this.tsBtnNewOrder_Click);
      // 
      // tsBtnOrderView
      // 
      this.tsBtnOrderView.Image = global::GalmeVan.Properties.Resources.edit;
      this.tsBtnOrderView.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnOrderView.Name = "tsBtnOrderView";
      this.tsBtnOrderView.Size = new System.Drawing.Size(118, 22);
      this.tsBtnOrderView.Text = "Перегляд заявки";
      this.tsBtnOrderView.Click += new System.EventHandler(this.tsBtnOrderView_Click);
      // 
      // tsBtnRemoveOrder
      // 
      this.tsBtnRemoveOrder.Image = global::GalmeVan.Properties.Resources.delete;
      this.tsBtnRemoveOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnRemoveOrder.Name = "tsBtnRemoveOrder";
      this.tsBtnRemoveOrder.Size = new System.Drawing.Size(100, 22);
      this.tsBtnRemoveOrder.Text = "Зняти  заявку";
      this.tsBtnRemoveOrder.Click += new System.EventHandler(this.tsBtnRemoveOrder_Click);
      // 
      // tsBtnCopyOrder
      // 
      this.tsBtnCopyOrder.Image = global::GalmeVan.Properties.Resources.copy;
      this.tsBtnCopyOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnCopyOrder.Name = "tsBtnCopyOrder";
      this.tsBtnCopyOrder.Size = new System.Drawing.Size(85, 22);
      this.tsBtnCopyOrder.Text = "Копіювати";
      this.tsBtnCopyOrder.Click += new System.EventHandler(this.tsBtnCopyOrder_Click);
      // 
      // tsBtnReinstallOrder
      // 
      this.tsBtnReinstallOrder.Image = global::GalmeVan.Properties.Resources.next_page;
      this.tsBtnReinstallOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnReinstallOrder.Name = "tsBtnReinstallOrder";
      this.tsBtnReinstallOrder.Size = new System.Drawing.Size(110, 22);
      this.tsBtnReinstallOrder.Text = "Перевиставити";
      this.tsBtnReinstallOrder.Click += new System.EventHandler(this.tsBtnReinstallOrder_Click);
      // 
      // tsBtnDtgSettungs
      // 
      this.tsBtnDtgSettungs.Image = global::GalmeVan.Properties.Resources.Grid___Select_Row;
      this.tsBtnDtgSettungs.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnDtgSettungs.Name = "tsBtnDtgSettungs";
      this.tsBtnDtgSettungs.Size = new System.Drawing.Size(150, 22);
      this.tsBtnDtgSettungs.Text = "Налаштування списку";
      this.tsBtnDtgSettungs.Click += new System.EventHandler(this.tsBtnDtgSettungs_Click);
      // 
      // tsBtnHelp
      // 
      this.tsBtnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsBtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsBtnHelp.Image = global::GalmeVan.Properties.Resources.HelpM3;
      this.tsBtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnHelp.Name = "tsBtnHelp";
      this.tsBtnHelp.Size = new System.Drawing.Size(23, 22);
      this.tsBtnHelp.Text = "Довідка";
      this.tsBtnHelp.Click += new System.EventHandler(this.tsBtnHelp_Click);
      // 
      // pnOrdersFilter
      // 
      this.pnOrdersFilter.Controls.Add(this.chkIsRejected);
      this.pnOrdersFilter.Controls.Add(this.chkIsRemoved);
      this.pnOrdersFilter.Controls.Add(this.chkIsComplete);
      this.pnOrdersFilter.Controls.Add(this.chkIsActive);
      this.pnOrdersFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnOrdersFilter.Location = new System.Drawing.Point(0, 25);
      this.pnOrdersFilter.Name = "pnOrdersFilter";
      this.pnOrdersFilter.Size = new System.Drawing.Size(901, 23);
      this.pnOrdersFilter.TabIndex = 5;
      // 
      // chkIsRejected
      // 
      this.chkIsRejected.AutoSize = true;
      this.chkIsRejected.BackColor = System.Drawing.Color.LightGreen;
      this.chkIsRejected.Checked = true;
      this.chkIsRejected.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkIsRejected.Location = new System.Drawing.Point(208, 3);
      this.chkIsRejected.Name = "chkIsRejected";
      this.chkIsRejected.Size = new System.Drawing.Size(72, 17);
      this.chkIsRejected.TabIndex = 3;
      this.chkIsRejected.Text = "Відхилені";
      this.chkIsRejected.UseVisualStyleBackColor = false;
      this.chkIsRejected.CheckedChanged += new System.EventHandler(this.chkOrderState_CheckedChanged);
      // 
      // chkIsRemoved
      // 
      this.chkIsRemoved.AutoSize = true;
      this.chkIsRemoved.BackColor = System.Drawing.Color.LightSalmon;
      this.chkIsRemoved.Checked = true;
      this.chkIsRemoved.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkIsRemoved.Location = new System.Drawing.Point(150, 3);
      this.chkIsRemoved.Name = "chkIsRemoved";
      this.chkIsRemoved.Size = new System.Drawing.Size(52, 17);
      this.chkIsRemoved.TabIndex = 2;
      this.chkIsRemoved.Text = "Зняті";
      this.chkIsRemoved.UseVisualStyleBackColor = false;
      this.chkIsRemoved.CheckedChanged += new System.EventHandler(this.chkOrderState_CheckedChanged);
      // 
      // chkIsComplete
      // 
      this.chkIsComplete.AutoSize = true;
      this.chkIsComplete.BackColor = System.Drawing.Color.Yellow;
      this.chkIsComplete.Checked = true;
      this.chkIsComplete.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkIsComplete.Location = new System.Drawing.Point(73, 3);
      this.chkIsComplete.Name = "chkIsComplete";
      this.chkIsComplete.Size = new System.Drawing.Size(71, 17);
      this.chkIsComplete.TabIndex = 1;
      this.chkIsComplete.Text = "Виконані";
      this.chkIsComplete.UseVisualStyleBackColor = false;
      this.chkIsComplete.CheckedChanged += new System.EventHandler(this.chkOrderState_CheckedChanged);
      // 
      // chkIsActive
      // 
      this.chkIsActive.AutoSize = true;
      this.chkIsActive.BackColor = System.Drawing.Color.White;
      this.chkIsActive.Checked = true;
      this.chkIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkIsActive.Location = new System.Drawing.Point(3, 3);
      this.chkIsActive.Name = "chkIsActive";
      this.chkIsActive.Size = new System.Drawing.Size(64, 17);
      this.chkIsActive.TabIndex = 0;
      this.chkIsActive.Text = "Активні";
      this.chkIsActive.UseVisualStyleBackColor = false;
      this.chkIsActive.CheckedChanged += new System.EventHandler(this.chkOrderState_CheckedChanged);
      // 
      // bindSrcOrders
      // 
      this.bindSrcOrders.DataMember = "OrdersFull";
      this.bindSrcOrders.DataSource = this.dsIFuture;
      // 
      // dsIFuture
      // 
      this.dsIFuture.DataSetName = "IFutureDataSet";
      this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // lblMessage
      // 
      this.lblMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblMessage.ForeColor = System.Drawing.Color.Maroon;
      this.lblMessage.Location = new System.Drawing.Point(0, 317);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(901, 18);
      this.lblMessage.TabIndex = 8;
      this.lblMessage.Text = " ";
      this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblMessage.Visible = false;
      // 
      // dtgViewOrders
      // 
      this.dtgViewOrders.AllowUserToAddRows = false;
      this.dtgViewOrders.AllowUserToDeleteRows = false;
      this.dtgViewOrders.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      this.dtgViewOrders.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dtgViewOrders.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dtgViewOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dtgViewOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColOrderID,
            this.dtgColTicker,
            this.dtgColTxtContractCode,
            this.dtgColTxtContractKind,
            this.dtgColTxtContractType,
            this.dtgColTxtOrderTypeID,
            this.dtgColDirection,
            this.dtgColTxtQty,
            this.dtgColTxtQtyRest,
            this.dtgColTxtPrice,
            this.dtgColChkIsFromClient,
            this.dtgColTxtClientCode,
            this.dtgColTxtClientOrderNum,
            this.dtgColChkIsAllowPartExec,
            this.dtgColTxtTermStartDate,
            this.dtgColTxtTermEndDate,
            this.dtgColTxtIsComplete,
            this.dtgColTxtIsRemoval,
            this.dtgColTxtIsRejected,
            this.dtgColTxtDescription,
            this.dtgColTxtCreateDate,
            this.dtgColTxtBonus});
      this.dtgViewOrders.ContextMenuStrip = this.cntxMnuStripOrders;
      this.dtgViewOrders.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dtgViewOrders.Location = new System.Drawing.Point(0, 48);
      this.dtgViewOrders.MultiSelect = false;
      this.dtgViewOrders.Name = "dtgViewOrders";
      this.dtgViewOrders.ReadOnly = true;
      this.dtgViewOrders.RowHeadersWidth = 25;
      this.dtgViewOrders.Size = new System.Drawing.Size(901, 269);
      this.dtgViewOrders.TabIndex = 7;
      this.dtgViewOrders.VirtualBindingSource = null;
      this.dtgViewOrders.VirtualMode = true;
      this.dtgViewOrders.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewOrders_CellDoubleClick);
      this.dtgViewOrders.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewOrders_CellFormatting);
      // 
      // cntxMnuStripOrders
      // 
      this.cntxMnuStripOrders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxmiNewOrder,
            this.cntxmiOrderView,
            this.cntxmiRemoveOrder,
            this.cntxmiCopyOrder,
            this.cntxmiReinstallOrder});
      this.cntxMnuStripOrders.Name = "cntxMnuStripOrders";
      this.cntxMnuStripOrders.Size = new System.Drawing.Size(196, 114);
      // 
      // cntxmiNewOrder
      // 
      this.cntxmiNewOrder.Image = global::GalmeVan.Properties.Resources.plus;
      this.cntxmiNewOrder.Name = "cntxmiNewOrder";
      this.cntxmiNewOrder.Size = new System.Drawing.Size(195, 22);
      this.cntxmiNewOrder.Text = "Додати заявку";
      this.cntxmiNewOrder.Click += new System.EventHandler(this.tsBtnNewOrder_Click);
      // 
      // cntxmiOrderView
      // 
      this.cntxmiOrderView.Image = global::GalmeVan.Properties.Resources.edit;
      this.cntxmiOrderView.Name = "cntxmiOrderView";
      this.cntxmiOrderView.Size = new System.Drawing.Size(195, 22);
      this.cntxmiOrderView.Text = "Перегляд заявки";
      this.cntxmiOrderView.Click += new System.EventHandler(this.tsBtnOrderView_Click);
      // 
      // cntxmiRemoveOrder
      // 
      this.cntxmiRemoveOrder.Image = global::GalmeVan.Properties.Resources.delete;
      this.cntxmiRemoveOrder.Name = "cntxmiRemoveOrder";
      this.cntxmiRemoveOrder.Size = new System.Drawing.Size(195, 22);
      this.cntxmiRemoveOrder.Text = "Зняти заявку";
      this.cntxmiRemoveOrder.Click += new System.EventHandler(this.tsBtnRemoveOrder_Click);
      // 
      // cntxmiCopyOrder
      // 
      this.cntxmiCopyOrder.Image = global::GalmeVan.Properties.Resources.copy;
      this.cntxmiCopyOrder.Name = "cntxmiCopyOrder";
      this.cntxmiCopyOrder.Size = new System.Drawing.Size(195, 22);
      this.cntxmiCopyOrder.Text = "Копіювати заявку";
      this.cntxmiCopyOrder.Click += new System.EventHandler(this.tsBtnCopyOrder_Click);
      // 
      // cntxmiReinstallOrder
      // 
      this.cntxmiReinstallOrder.Image = global::GalmeVan.Properties.Resources.next_page;
      this.cntxmiReinstallOrder.Name = "cntxmiReinstallOrder";
      this.cntxmiReinstallOrder.Size = new System.Drawing.Size(195, 22);
      this.cntxmiReinstallOrder.Text = "Перевиставити заявку";
      this.cntxmiReinstallOrder.Click += new System.EventHandler(this.tsBtnReinstallOrder_Click);
      // 
      // dtgColOrderID
      // 
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dtgColOrderID.DefaultCellStyle = dataGridViewCellStyle2;
      this.dtgColOrderID.HeaderText = "Бірж.№";
      this.dtgColOrderID.Name = "dtgColOrderID";
      this.dtgColOrderID.ReadOnly = true;
      this.dtgColOrderID.Width = 70;
      // 
      // dtgColTicker
      // 
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
      this.dtgColTicker.DefaultCellStyle = dataGridViewCellStyle3;
      this.dtgColTicker.HeaderText = "Тікер";
      this.dtgColTicker.Name = "dtgColTicker";
      this.dtgColTicker.ReadOnly = true;
      this.dtgColTicker.Width = 70;
      // 
      // dtgColTxtContractCode
      // 
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
      this.dtgColTxtContractCode.DefaultCellStyle = dataGridViewCellStyle4;
      this.dtgColTxtContractCode.HeaderText = "Код Контракту";
      this.dtgColTxtContractCode.Name = "dtgColTxtContractCode";
      this.dtgColTxtContractCode.ReadOnly = true;
      this.dtgColTxtContractCode.Width = 150;
      // 
      // dtgColTxtContractKind
      // 
      this.dtgColTxtContractKind.HeaderText = "Вид контр.";
      this.dtgColTxtContractKind.Name = "dtgColTxtContractKind";
      this.dtgColTxtContractKind.ReadOnly = true;
      // 
      // dtgColTxtContractType
      // 
      this.dtgColTxtContractType.HeaderText = "Тип контр.";
      this.dtgColTxtContractType.Name = "dtgColTxtContractType";
      this.dtgColTxtContractType.ReadOnly = true;
      // 
      // dtgColTxtOrderTypeID
      // 
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dtgColTxtOrderTypeID.DefaultCellStyle = dataGridViewCellStyle5;
      this.dtgColTxtOrderTypeID.HeaderText = "Вид заявки";
      this.dtgColTxtOrderTypeID.Name = "dtgColTxtOrderTypeID";
      this.dtgColTxtOrderTypeID.ReadOnly = true;
      // 
      // dtgColDirection
      // 
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dtgColDirection.DefaultCellStyle = dataGridViewCellStyle6;
      this.dtgColDirection.HeaderText = "Напрямок";
      this.dtgColDirection.Name = "dtgColDirection";
      this.dtgColDirection.ReadOnly = true;
      // 
      // dtgColTxtQty
      // 
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle7.Format = "N0";
      dataGridViewCellStyle7.NullValue = null;
      this.dtgColTxtQty.DefaultCellStyle = dataGridViewCellStyle7;
      this.dtgColTxtQty.HeaderText = "Кількість";
      this.dtgColTxtQty.Name = "dtgColTxtQty";
      this.dtgColTxtQty.ReadOnly = true;
      // 
      // dtgColTxtQtyRest
      // 
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); ;
      dataGridViewCellStyle8.Format = "N0";
      dataGridViewCellStyle8.NullValue = null;
      this.dtgColTxtQtyRest.DefaultCellStyle = dataGridViewCellStyle8;
      this.dtgColTxtQtyRest.HeaderText = "Залишок";
      this.dtgColTxtQtyRest.Name = "dtgColTxtQtyRest";
      this.dtgColTxtQtyRest.ReadOnly = true;
      // 
      // dtgColTxtPrice
      // 
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle9.Format = "# ### ### ### ##0.00##################";
      dataGridViewCellStyle9.NullValue = null;
      this.dtgColTxtPrice.DefaultCellStyle = dataGridViewCellStyle9;
      this.dtgColTxtPrice.HeaderText = "Ціна";
      this.dtgColTxtPrice.Name = "dtgColTxtPrice";
      this.dtgColTxtPrice.ReadOnly = true;
      // 
      // dtgColChkIsFromClient
      // 
      this.dtgColChkIsFromClient.HeaderText = "За зам. кліента";
      this.dtgColChkIsFromClient.Name = "dtgColChkIsFromClient";
      this.dtgColChkIsFromClient.ReadOnly = true;
      this.dtgColChkIsFromClient.Width = 120;
      // 
      // dtgColTxtClientCode
      // 
      this.dtgColTxtClientCode.HeaderText = "Код клієнта";
      this.dtgColTxtClientCode.Name = "dtgColTxtClientCode";
      this.dtgColTxtClientCode.ReadOnly = true;
      // 
      // dtgColTxtClientOrderNum
      // 
      this.dtgColTxtClientOrderNum.HeaderText = "№ замовл.";
      this.dtgColTxtClientOrderNum.Name = "dtgColTxtClientOrderNum";
      this.dtgColTxtClientOrderNum.ReadOnly = true;
      // 
      // dtgColChkIsAllowPartExec
      // 
      this.dtgColChkIsAllowPartExec.HeaderText = "Частк.вик.";
      this.dtgColChkIsAllowPartExec.Name = "dtgColChkIsAllowPartExec";
      this.dtgColChkIsAllowPartExec.ReadOnly = true;
      // 
      // dtgColTxtTermStartDate
      // 
      this.dtgColTxtTermStartDate.HeaderText = "Діє з:";
      this.dtgColTxtTermStartDate.Name = "dtgColTxtTermStartDate";
      this.dtgColTxtTermStartDate.ReadOnly = true;
      // 
      // dtgColTxtTermEndDate
      // 
      this.dtgColTxtTermEndDate.HeaderText = "Діє по:";
      this.dtgColTxtTermEndDate.Name = "dtgColTxtTermEndDate";
      this.dtgColTxtTermEndDate.ReadOnly = true;
      // 
      // dtgColTxtIsComplete
      // 
      this.dtgColTxtIsComplete.HeaderText = "Виконана";
      this.dtgColTxtIsComplete.Name = "dtgColTxtIsComplete";
      this.dtgColTxtIsComplete.ReadOnly = true;
      this.dtgColTxtIsComplete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // dtgColTxtIsRemoval
      // 
      this.dtgColTxtIsRemoval.HeaderText = "Знята";
      this.dtgColTxtIsRemoval.Name = "dtgColTxtIsRemoval";
      this.dtgColTxtIsRemoval.ReadOnly = true;
      // 
      // dtgColTxtIsRejected
      // 
      this.dtgColTxtIsRejected.HeaderText = "Відхилена";
      this.dtgColTxtIsRejected.Name = "dtgColTxtIsRejected";
      this.dtgColTxtIsRejected.ReadOnly = true;
      // 
      // dtgColTxtDescription
      // 
      this.dtgColTxtDescription.HeaderText = "Примітки";
      this.dtgColTxtDescription.Name = "dtgColTxtDescription";
      this.dtgColTxtDescription.ReadOnly = true;
      // 
      // dtgColTxtCreateDate
      // 
      this.dtgColTxtCreateDate.HeaderText = "Дата";
      this.dtgColTxtCreateDate.Name = "dtgColTxtCreateDate";
      this.dtgColTxtCreateDate.ReadOnly = true;
      // 
      // dtgColTxtBonus
      // 
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.dtgColTxtBonus.DefaultCellStyle = dataGridViewCellStyle10;
      this.dtgColTxtBonus.HeaderText = "Премія опц.";
      this.dtgColTxtBonus.Name = "dtgColTxtBonus";
      this.dtgColTxtBonus.ReadOnly = true;
      this.dtgColTxtBonus.Width = 110;
      // 
      // FrmFutureOrders
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(901, 335);
      this.Controls.Add(this.dtgViewOrders);
      this.Controls.Add(this.pnOrdersFilter);
      this.Controls.Add(this.toolStrip);
      this.Controls.Add(this.lblMessage);
      this.DoubleBuffered = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "FrmFutureOrders";
      this.Text = "Строковий ринок: Власні заявки";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFutureOrders_FormClosing);
      this.Load += new System.EventHandler(this.FrmFutureOrders_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFutureOrders_KeyDown);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.pnOrdersFilter.ResumeLayout(false);
      this.pnOrdersFilter.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindSrcOrders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtgViewOrders)).EndInit();
      this.cntxMnuStripOrders.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStripButton tsBtnCopyOrder;
    private System.Windows.Forms.ContextMenuStrip cntxMnuStripOrders;
    private System.Windows.Forms.ToolStripMenuItem cntxmiNewOrder;
    private System.Windows.Forms.ToolStripMenuItem cntxmiOrderView;
    private System.Windows.Forms.ToolStripMenuItem cntxmiRemoveOrder;
    private System.Windows.Forms.ToolStripMenuItem cntxmiCopyOrder;
    private System.Windows.Forms.ToolStripMenuItem cntxmiReinstallOrder;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColOrderID;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTicker;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractCode;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractKind;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtContractType;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtOrderTypeID;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColDirection;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtQty;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtQtyRest;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtPrice;
    private System.Windows.Forms.DataGridViewCheckBoxColumn dtgColChkIsFromClient;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClientCode;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtClientOrderNum;
    private System.Windows.Forms.DataGridViewCheckBoxColumn dtgColChkIsAllowPartExec;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtTermStartDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtTermEndDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtIsComplete;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtIsRemoval;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtIsRejected;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtDescription;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtCreateDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtBonus;
  }
}
