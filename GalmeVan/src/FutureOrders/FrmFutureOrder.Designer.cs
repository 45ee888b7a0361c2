namespace GalmeVan.FutureOrders
{
    partial class FrmFutureOrder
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
            System.Windows.Forms.Label lblOrderType;
            System.Windows.Forms.Label lblBuySell;
            System.Windows.Forms.Label lblContract;
            System.Windows.Forms.Label lblQty;
            System.Windows.Forms.Label lblContractName;
            System.Windows.Forms.Label lblKind;
            System.Windows.Forms.Label lblType;
            System.Windows.Forms.Label lblOptionType;
            System.Windows.Forms.Label lblBonus;
            System.Windows.Forms.Label lblClient;
            System.Windows.Forms.Label lblClientCode;
            System.Windows.Forms.Label lblClientOrderNum;
            System.Windows.Forms.Label lblTermOrderStart;
            System.Windows.Forms.Label lblTermOrderEnd;
            System.Windows.Forms.Label lblSum;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFutureOrder));
            this.lblPrice = new System.Windows.Forms.Label();
            this.cmbOrderType = new System.Windows.Forms.ComboBox();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.bindSrcOrder = new System.Windows.Forms.BindingSource(this.components);
            this.cmbContract = new System.Windows.Forms.ComboBox();
            this.btnSelectContract = new System.Windows.Forms.Button();
            this.bindSrcContracts = new System.Windows.Forms.BindingSource(this.components);
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtContractName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtKind = new System.Windows.Forms.TextBox();
            this.txtType = new System.Windows.Forms.TextBox();
            this.pnOption = new System.Windows.Forms.Panel();
            this.txtBonus = new System.Windows.Forms.TextBox();
            this.txtOptionType = new System.Windows.Forms.TextBox();
            this.tabCtrlOrderData = new System.Windows.Forms.TabControl();
            this.tabPgMainData = new System.Windows.Forms.TabPage();
            this.txtBxBaseAssetPrice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBxPriceRule = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCalcMaxQty = new System.Windows.Forms.Button();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtPriceByLot = new UIConfig.Controls.TextBoxDoubleMask();
            this.lblPriceByLot = new System.Windows.Forms.Label();
            this.btnCurrencyConvert = new System.Windows.Forms.Button();
            this.lblCurremcy = new System.Windows.Forms.Label();
            this.btnViewContract = new System.Windows.Forms.Button();
            this.txtSum = new UIConfig.Controls.TextBoxDoubleMask();
            this.pnOrderTerm = new System.Windows.Forms.Panel();
            this.dtPickTermEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtPickTermStartDate = new System.Windows.Forms.DateTimePicker();
            this.chkIsFromClient = new System.Windows.Forms.CheckBox();
            this.chkIsAllowPartExec = new System.Windows.Forms.CheckBox();
            this.txtPrice = new UIConfig.Controls.TextBoxDoubleMask();
            this.tabPgClientData = new System.Windows.Forms.TabPage();
            this.txtClientOrderNum = new System.Windows.Forms.TextBox();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.btnSelectClient = new System.Windows.Forms.Button();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.pnBottom = new System.Windows.Forms.Panel();
            this.pnOrderStatus = new System.Windows.Forms.Panel();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtStatusDate = new System.Windows.Forms.TextBox();
            this.bindSrcClients = new System.Windows.Forms.BindingSource(this.components);
            lblOrderType = new System.Windows.Forms.Label();
            lblBuySell = new System.Windows.Forms.Label();
            lblContract = new System.Windows.Forms.Label();
            lblQty = new System.Windows.Forms.Label();
            lblContractName = new System.Windows.Forms.Label();
            lblKind = new System.Windows.Forms.Label();
            lblType = new System.Windows.Forms.Label();
            lblOptionType = new System.Windows.Forms.Label();
            lblBonus = new System.Windows.Forms.Label();
            lblClient = new System.Windows.Forms.Label();
            lblClientCode = new System.Windows.Forms.Label();
            lblClientOrderNum = new System.Windows.Forms.Label();
            lblTermOrderStart = new System.Windows.Forms.Label();
            lblTermOrderEnd = new System.Windows.Forms.Label();
            lblSum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcContracts)).BeginInit();
            this.pnOption.SuspendLayout();
            this.tabCtrlOrderData.SuspendLayout();
            this.tabPgMainData.SuspendLayout();
            this.pnOrderTerm.SuspendLayout();
            this.tabPgClientData.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnOrderStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOrderType
            // 
            lblOrderType.AutoSize = true;
            lblOrderType.Location = new System.Drawing.Point(4, 9);
            lblOrderType.Name = "lblOrderType";
            lblOrderType.Size = new System.Drawing.Size(65, 13);
            lblOrderType.TabIndex = 11;
            lblOrderType.Text = "Вид заявки";
            // 
            // lblBuySell
            // 
            lblBuySell.AutoSize = true;
            lblBuySell.Location = new System.Drawing.Point(4, 36);
            lblBuySell.Name = "lblBuySell";
            lblBuySell.Size = new System.Drawing.Size(59, 13);
            lblBuySell.TabIndex = 12;
            lblBuySell.Text = "Напрямок";
            // 
            // lblContract
            // 
            lblContract.AutoSize = true;
            lblContract.Location = new System.Drawing.Point(4, 122);
            lblContract.Name = "lblContract";
            lblContract.Size = new System.Drawing.Size(54, 13);
            lblContract.TabIndex = 15;
            lblContract.Text = "Контракт";
            // 
            // lblQty
            // 
            lblQty.AutoSize = true;
            lblQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblQty.Location = new System.Drawing.Point(6, 216);
            lblQty.Name = "lblQty";
            lblQty.Size = new System.Drawing.Size(130, 13);
            lblQty.TabIndex = 17;
            lblQty.Text = "Кількість контрактів";
            // 
            // lblContractName
            // 
            lblContractName.AutoSize = true;
            lblContractName.Location = new System.Drawing.Point(4, 149);
            lblContractName.Name = "lblContractName";
            lblContractName.Size = new System.Drawing.Size(39, 13);
            lblContractName.TabIndex = 16;
            lblContractName.Text = "Назва";
            // 
            // lblKind
            // 
            lblKind.AutoSize = true;
            lblKind.Location = new System.Drawing.Point(4, 63);
            lblKind.Name = "lblKind";
            lblKind.Size = new System.Drawing.Size(80, 13);
            lblKind.TabIndex = 13;
            lblKind.Text = "Вид контракту";
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Location = new System.Drawing.Point(4, 96);
            lblType.Name = "lblType";
            lblType.Size = new System.Drawing.Size(80, 13);
            lblType.TabIndex = 14;
            lblType.Text = "Тип контракту";
            // 
            // lblOptionType
            // 
            lblOptionType.AutoSize = true;
            lblOptionType.Location = new System.Drawing.Point(3, 3);
            lblOptionType.Name = "lblOptionType";
            lblOptionType.Size = new System.Drawing.Size(66, 13);
            lblOptionType.TabIndex = 16;
            lblOptionType.Text = "Вид опціону";
            // 
            // lblBonus
            // 
            lblBonus.AutoSize = true;
            lblBonus.Location = new System.Drawing.Point(3, 36);
            lblBonus.Name = "lblBonus";
            lblBonus.Size = new System.Drawing.Size(47, 13);
            lblBonus.TabIndex = 19;
            lblBonus.Text = "Премия";
            // 
            // lblClient
            // 
            lblClient.AutoSize = true;
            lblClient.Location = new System.Drawing.Point(6, 9);
            lblClient.Name = "lblClient";
            lblClient.Size = new System.Drawing.Size(39, 13);
            lblClient.TabIndex = 18;
            lblClient.Text = "Кліент";
            // 
            // lblClientCode
            // 
            lblClientCode.AutoSize = true;
            lblClientCode.Location = new System.Drawing.Point(6, 36);
            lblClientCode.Name = "lblClientCode";
            lblClientCode.Size = new System.Drawing.Size(66, 13);
            lblClientCode.TabIndex = 20;
            lblClientCode.Text = "Код клієнта";
            // 
            // lblClientOrderNum
            // 
            lblClientOrderNum.AutoSize = true;
            lblClientOrderNum.Location = new System.Drawing.Point(6, 62);
            lblClientOrderNum.Name = "lblClientOrderNum";
            lblClientOrderNum.Size = new System.Drawing.Size(123, 13);
            lblClientOrderNum.TabIndex = 21;
            lblClientOrderNum.Text = "№ замовлення клієнта";
            // 
            // lblTermOrderStart
            // 
            lblTermOrderStart.AutoSize = true;
            lblTermOrderStart.Location = new System.Drawing.Point(3, 7);
            lblTermOrderStart.Name = "lblTermOrderStart";
            lblTermOrderStart.Size = new System.Drawing.Size(107, 13);
            lblTermOrderStart.TabIndex = 21;
            lblTermOrderStart.Text = "Термін дії заявки: з";
            // 
            // lblTermOrderEnd
            // 
            lblTermOrderEnd.AutoSize = true;
            lblTermOrderEnd.Location = new System.Drawing.Point(227, 8);
            lblTermOrderEnd.Name = "lblTermOrderEnd";
            lblTermOrderEnd.Size = new System.Drawing.Size(19, 13);
            lblTermOrderEnd.TabIndex = 22;
            lblTermOrderEnd.Text = "по";
            // 
            // lblSum
            // 
            lblSum.AutoSize = true;
            lblSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblSum.Location = new System.Drawing.Point(6, 324);
            lblSum.Name = "lblSum";
            lblSum.Size = new System.Drawing.Size(83, 13);
            lblSum.TabIndex = 25;
            lblSum.Text = "Сума заявки";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrice.Location = new System.Drawing.Point(6, 242);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(51, 13);
            this.lblPrice.TabIndex = 18;
            this.lblPrice.Text = "Ціна за";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbOrderType
            // 
            this.cmbOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderType.FormattingEnabled = true;
            this.cmbOrderType.Location = new System.Drawing.Point(141, 6);
            this.cmbOrderType.Name = "cmbOrderType";
            this.cmbOrderType.Size = new System.Drawing.Size(121, 21);
            this.cmbOrderType.TabIndex = 0;
            this.cmbOrderType.SelectedValueChanged += new System.EventHandler(this.cmbOrderType_SelectedValueChanged);
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySell.FormattingEnabled = true;
            this.cmbBuySell.Location = new System.Drawing.Point(141, 33);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(121, 21);
            this.cmbBuySell.TabIndex = 1;
            this.cmbBuySell.SelectedValueChanged += new System.EventHandler(this.cmbBuySell_SelectedValueChanged);
            // 
            // cmbContract
            // 
            this.cmbContract.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContract.FormattingEnabled = true;
            this.cmbContract.Location = new System.Drawing.Point(141, 119);
            this.cmbContract.Name = "cmbContract";
            this.cmbContract.Size = new System.Drawing.Size(377, 21);
            this.cmbContract.TabIndex = 4;
            // 
            // btnSelectContract
            // 
            this.btnSelectContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectContract.Location = new System.Drawing.Point(524, 119);
            this.btnSelectContract.Name = "btnSelectContract";
            this.btnSelectContract.Size = new System.Drawing.Size(29, 23);
            this.btnSelectContract.TabIndex = 5;
            this.btnSelectContract.Text = "...";
            this.btnSelectContract.UseVisualStyleBackColor = true;
            this.btnSelectContract.Click += new System.EventHandler(this.btnSelectContract_Click);
            // 
            // bindSrcContracts
            // 
            this.bindSrcContracts.PositionChanged += new System.EventHandler(this.bindSrcContracts_PositionChanged);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtQty.Location = new System.Drawing.Point(257, 213);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(178, 20);
            this.txtQty.TabIndex = 7;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeric_KeyPress);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(403, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Так";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtContractName
            // 
            this.txtContractName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContractName.Location = new System.Drawing.Point(141, 146);
            this.txtContractName.Name = "txtContractName";
            this.txtContractName.ReadOnly = true;
            this.txtContractName.Size = new System.Drawing.Size(377, 20);
            this.txtContractName.TabIndex = 6;
            this.txtContractName.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(485, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtKind
            // 
            this.txtKind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKind.Location = new System.Drawing.Point(141, 60);
            this.txtKind.Name = "txtKind";
            this.txtKind.ReadOnly = true;
            this.txtKind.Size = new System.Drawing.Size(191, 20);
            this.txtKind.TabIndex = 2;
            this.txtKind.TabStop = false;
            // 
            // txtType
            // 
            this.txtType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtType.Location = new System.Drawing.Point(141, 93);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(191, 20);
            this.txtType.TabIndex = 3;
            this.txtType.TabStop = false;
            // 
            // pnOption
            // 
            this.pnOption.Controls.Add(lblBonus);
            this.pnOption.Controls.Add(this.txtBonus);
            this.pnOption.Controls.Add(this.txtOptionType);
            this.pnOption.Controls.Add(lblOptionType);
            this.pnOption.Location = new System.Drawing.Point(310, 60);
            this.pnOption.Name = "pnOption";
            this.pnOption.Size = new System.Drawing.Size(215, 53);
            this.pnOption.TabIndex = 18;
            // 
            // txtBonus
            // 
            this.txtBonus.Location = new System.Drawing.Point(75, 33);
            this.txtBonus.Name = "txtBonus";
            this.txtBonus.Size = new System.Drawing.Size(140, 20);
            this.txtBonus.TabIndex = 1;
            this.txtBonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBonus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDouble_KeyPress);
            this.txtBonus.Validating += new System.ComponentModel.CancelEventHandler(this.txtDouble_Validating);
            // 
            // txtOptionType
            // 
            this.txtOptionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOptionType.Location = new System.Drawing.Point(75, 0);
            this.txtOptionType.Name = "txtOptionType";
            this.txtOptionType.ReadOnly = true;
            this.txtOptionType.Size = new System.Drawing.Size(140, 20);
            this.txtOptionType.TabIndex = 0;
            this.txtOptionType.TabStop = false;
            // 
            // tabCtrlOrderData
            // 
            this.tabCtrlOrderData.Controls.Add(this.tabPgMainData);
            this.tabCtrlOrderData.Controls.Add(this.tabPgClientData);
            this.tabCtrlOrderData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlOrderData.Location = new System.Drawing.Point(0, 0);
            this.tabCtrlOrderData.Name = "tabCtrlOrderData";
            this.tabCtrlOrderData.SelectedIndex = 0;
            this.tabCtrlOrderData.Size = new System.Drawing.Size(569, 432);
            this.tabCtrlOrderData.TabIndex = 0;
            // 
            // tabPgMainData
            // 
            this.tabPgMainData.Controls.Add(this.txtBxBaseAssetPrice);
            this.tabPgMainData.Controls.Add(this.label2);
            this.tabPgMainData.Controls.Add(this.txtBxPriceRule);
            this.tabPgMainData.Controls.Add(this.label1);
            this.tabPgMainData.Controls.Add(this.btnCalcMaxQty);
            this.tabPgMainData.Controls.Add(this.txtLot);
            this.tabPgMainData.Controls.Add(this.lblLot);
            this.tabPgMainData.Controls.Add(this.txtPriceByLot);
            this.tabPgMainData.Controls.Add(this.lblPriceByLot);
            this.tabPgMainData.Controls.Add(this.btnCurrencyConvert);
            this.tabPgMainData.Controls.Add(this.lblCurremcy);
            this.tabPgMainData.Controls.Add(this.btnViewContract);
            this.tabPgMainData.Controls.Add(lblSum);
            this.tabPgMainData.Controls.Add(this.txtSum);
            this.tabPgMainData.Controls.Add(this.pnOrderTerm);
            this.tabPgMainData.Controls.Add(this.chkIsFromClient);
            this.tabPgMainData.Controls.Add(this.chkIsAllowPartExec);
            this.tabPgMainData.Controls.Add(lblOrderType);
            this.tabPgMainData.Controls.Add(this.pnOption);
            this.tabPgMainData.Controls.Add(lblContract);
            this.tabPgMainData.Controls.Add(this.btnSelectContract);
            this.tabPgMainData.Controls.Add(this.cmbOrderType);
            this.tabPgMainData.Controls.Add(lblKind);
            this.tabPgMainData.Controls.Add(this.txtContractName);
            this.tabPgMainData.Controls.Add(this.txtType);
            this.tabPgMainData.Controls.Add(this.cmbContract);
            this.tabPgMainData.Controls.Add(this.txtPrice);
            this.tabPgMainData.Controls.Add(lblQty);
            this.tabPgMainData.Controls.Add(this.cmbBuySell);
            this.tabPgMainData.Controls.Add(this.txtKind);
            this.tabPgMainData.Controls.Add(this.txtQty);
            this.tabPgMainData.Controls.Add(lblContractName);
            this.tabPgMainData.Controls.Add(lblType);
            this.tabPgMainData.Controls.Add(lblBuySell);
            this.tabPgMainData.Controls.Add(this.lblPrice);
            this.tabPgMainData.Location = new System.Drawing.Point(4, 22);
            this.tabPgMainData.Name = "tabPgMainData";
            this.tabPgMainData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgMainData.Size = new System.Drawing.Size(561, 406);
            this.tabPgMainData.TabIndex = 0;
            this.tabPgMainData.Text = "Основні дані";
            this.tabPgMainData.UseVisualStyleBackColor = true;
            // 
            // txtBxBaseAssetPrice
            // 
            this.txtBxBaseAssetPrice.Enabled = false;
            this.txtBxBaseAssetPrice.Location = new System.Drawing.Point(257, 266);
            this.txtBxBaseAssetPrice.Name = "txtBxBaseAssetPrice";
            this.txtBxBaseAssetPrice.ReadOnly = true;
            this.txtBxBaseAssetPrice.Size = new System.Drawing.Size(180, 20);
            this.txtBxBaseAssetPrice.TabIndex = 37;
            this.txtBxBaseAssetPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(6, 268);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Ціна за одиницю баз. актива";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBxPriceRule
            // 
            this.txtBxPriceRule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBxPriceRule.Location = new System.Drawing.Point(63, 242);
            this.txtBxPriceRule.Name = "txtBxPriceRule";
            this.txtBxPriceRule.ReadOnly = true;
            this.txtBxPriceRule.Size = new System.Drawing.Size(56, 13);
            this.txtBxPriceRule.TabIndex = 34;
            this.txtBxPriceRule.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(121, 242);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "одиниць баз. актива";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCalcMaxQty
            // 
            this.btnCalcMaxQty.Image = global::GalmeVan.Properties.Resources.calculator16;
            this.btnCalcMaxQty.Location = new System.Drawing.Point(446, 213);
            this.btnCalcMaxQty.Name = "btnCalcMaxQty";
            this.btnCalcMaxQty.Size = new System.Drawing.Size(30, 23);
            this.btnCalcMaxQty.TabIndex = 33;
            this.btnCalcMaxQty.UseVisualStyleBackColor = true;
            this.btnCalcMaxQty.Click += new System.EventHandler(this.btnCalcMaxQty_Click);
            // 
            // txtLot
            // 
            this.txtLot.Location = new System.Drawing.Point(141, 174);
            this.txtLot.Name = "txtLot";
            this.txtLot.ReadOnly = true;
            this.txtLot.Size = new System.Drawing.Size(121, 20);
            this.txtLot.TabIndex = 32;
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.Location = new System.Drawing.Point(4, 177);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(120, 13);
            this.lblLot.TabIndex = 31;
            this.lblLot.Text = "Обсяг контракту (Лот)";
            // 
            // txtPriceByLot
            // 
            this.txtPriceByLot.LengthAfterSeperator = 15;
            this.txtPriceByLot.LengthBeforeSeperator = 15;
            this.txtPriceByLot.Location = new System.Drawing.Point(257, 296);
            this.txtPriceByLot.Name = "txtPriceByLot";
            this.txtPriceByLot.ReadOnly = true;
            this.txtPriceByLot.Size = new System.Drawing.Size(180, 20);
            this.txtPriceByLot.TabIndex = 29;
            this.txtPriceByLot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPriceByLot
            // 
            this.lblPriceByLot.AutoSize = true;
            this.lblPriceByLot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPriceByLot.Location = new System.Drawing.Point(6, 298);
            this.lblPriceByLot.Name = "lblPriceByLot";
            this.lblPriceByLot.Size = new System.Drawing.Size(141, 13);
            this.lblPriceByLot.TabIndex = 30;
            this.lblPriceByLot.Text = "Ціна за один контракт";
            this.lblPriceByLot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCurrencyConvert
            // 
            this.btnCurrencyConvert.Image = global::GalmeVan.Properties.Resources.Currency;
            this.btnCurrencyConvert.Location = new System.Drawing.Point(446, 240);
            this.btnCurrencyConvert.Name = "btnCurrencyConvert";
            this.btnCurrencyConvert.Size = new System.Drawing.Size(29, 23);
            this.btnCurrencyConvert.TabIndex = 28;
            this.btnCurrencyConvert.UseVisualStyleBackColor = true;
            this.btnCurrencyConvert.Click += new System.EventHandler(this.btnCurrencyConvert_Click);
            // 
            // lblCurremcy
            // 
            this.lblCurremcy.AutoSize = true;
            this.lblCurremcy.Location = new System.Drawing.Point(443, 324);
            this.lblCurremcy.Name = "lblCurremcy";
            this.lblCurremcy.Size = new System.Drawing.Size(45, 13);
            this.lblCurremcy.TabIndex = 27;
            this.lblCurremcy.Text = "Валюта";
            // 
            // btnViewContract
            // 
            this.btnViewContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewContract.Image = global::GalmeVan.Properties.Resources.Print_Preview;
            this.btnViewContract.Location = new System.Drawing.Point(524, 144);
            this.btnViewContract.Name = "btnViewContract";
            this.btnViewContract.Size = new System.Drawing.Size(29, 23);
            this.btnViewContract.TabIndex = 26;
            this.btnViewContract.UseVisualStyleBackColor = true;
            this.btnViewContract.Click += new System.EventHandler(this.btnViewContract_Click);
            // 
            // txtSum
            // 
            this.txtSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSum.LengthAfterSeperator = 15;
            this.txtSum.LengthBeforeSeperator = 15;
            this.txtSum.Location = new System.Drawing.Point(190, 321);
            this.txtSum.Name = "txtSum";
            this.txtSum.ReadOnly = true;
            this.txtSum.Size = new System.Drawing.Size(247, 20);
            this.txtSum.TabIndex = 24;
            this.txtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnOrderTerm
            // 
            this.pnOrderTerm.Controls.Add(lblTermOrderEnd);
            this.pnOrderTerm.Controls.Add(this.dtPickTermEndDate);
            this.pnOrderTerm.Controls.Add(lblTermOrderStart);
            this.pnOrderTerm.Controls.Add(this.dtPickTermStartDate);
            this.pnOrderTerm.Location = new System.Drawing.Point(3, 375);
            this.pnOrderTerm.Name = "pnOrderTerm";
            this.pnOrderTerm.Size = new System.Drawing.Size(418, 27);
            this.pnOrderTerm.TabIndex = 22;
            // 
            // dtPickTermEndDate
            // 
            this.dtPickTermEndDate.Checked = false;
            this.dtPickTermEndDate.CustomFormat = "dd:MM:yyyy HH:mm";
            this.dtPickTermEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtPickTermEndDate.Location = new System.Drawing.Point(252, 4);
            this.dtPickTermEndDate.Name = "dtPickTermEndDate";
            this.dtPickTermEndDate.ShowCheckBox = true;
            this.dtPickTermEndDate.ShowUpDown = true;
            this.dtPickTermEndDate.Size = new System.Drawing.Size(100, 20);
            this.dtPickTermEndDate.TabIndex = 20;
            // 
            // dtPickTermStartDate
            // 
            this.dtPickTermStartDate.Checked = false;
            this.dtPickTermStartDate.CustomFormat = "dd:MM:yyyy HH:mm";
            this.dtPickTermStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtPickTermStartDate.Location = new System.Drawing.Point(121, 4);
            this.dtPickTermStartDate.Name = "dtPickTermStartDate";
            this.dtPickTermStartDate.ShowCheckBox = true;
            this.dtPickTermStartDate.ShowUpDown = true;
            this.dtPickTermStartDate.Size = new System.Drawing.Size(97, 20);
            this.dtPickTermStartDate.TabIndex = 19;
            // 
            // chkIsFromClient
            // 
            this.chkIsFromClient.AutoSize = true;
            this.chkIsFromClient.Location = new System.Drawing.Point(8, 347);
            this.chkIsFromClient.Name = "chkIsFromClient";
            this.chkIsFromClient.Size = new System.Drawing.Size(152, 17);
            this.chkIsFromClient.TabIndex = 10;
            this.chkIsFromClient.Text = "За замовленням кліента";
            this.chkIsFromClient.UseVisualStyleBackColor = true;
            this.chkIsFromClient.CheckedChanged += new System.EventHandler(this.chkIsFromClient_CheckedChanged);
            // 
            // chkIsAllowPartExec
            // 
            this.chkIsAllowPartExec.AutoSize = true;
            this.chkIsAllowPartExec.Location = new System.Drawing.Point(233, 347);
            this.chkIsAllowPartExec.Name = "chkIsAllowPartExec";
            this.chkIsAllowPartExec.Size = new System.Drawing.Size(188, 17);
            this.chkIsAllowPartExec.TabIndex = 9;
            this.chkIsAllowPartExec.Text = "Дозволити часткове виконання";
            this.chkIsAllowPartExec.UseVisualStyleBackColor = true;
            // 
            // txtPrice
            // 
            this.txtPrice.LengthAfterSeperator = 15;
            this.txtPrice.LengthBeforeSeperator = 15;
            this.txtPrice.Location = new System.Drawing.Point(257, 240);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new System.Drawing.Size(178, 20);
            this.txtPrice.TabIndex = 8;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            // 
            // tabPgClientData
            // 
            this.tabPgClientData.Controls.Add(this.txtClientOrderNum);
            this.tabPgClientData.Controls.Add(lblClientOrderNum);
            this.tabPgClientData.Controls.Add(lblClientCode);
            this.tabPgClientData.Controls.Add(this.txtClientCode);
            this.tabPgClientData.Controls.Add(lblClient);
            this.tabPgClientData.Controls.Add(this.btnSelectClient);
            this.tabPgClientData.Controls.Add(this.cmbClient);
            this.tabPgClientData.Location = new System.Drawing.Point(4, 22);
            this.tabPgClientData.Name = "tabPgClientData";
            this.tabPgClientData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgClientData.Size = new System.Drawing.Size(561, 406);
            this.tabPgClientData.TabIndex = 1;
            this.tabPgClientData.Text = "Дані клієнта";
            this.tabPgClientData.UseVisualStyleBackColor = true;
            this.tabPgClientData.Layout += new System.Windows.Forms.LayoutEventHandler(this.tbPgClientData_Layout);
            // 
            // txtClientOrderNum
            // 
            this.txtClientOrderNum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClientOrderNum.Location = new System.Drawing.Point(137, 59);
            this.txtClientOrderNum.MaxLength = 500;
            this.txtClientOrderNum.Multiline = true;
            this.txtClientOrderNum.Name = "txtClientOrderNum";
            this.txtClientOrderNum.Size = new System.Drawing.Size(406, 327);
            this.txtClientOrderNum.TabIndex = 22;
            // 
            // txtClientCode
            // 
            this.txtClientCode.Location = new System.Drawing.Point(137, 33);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.ReadOnly = true;
            this.txtClientCode.Size = new System.Drawing.Size(195, 20);
            this.txtClientCode.TabIndex = 19;
            // 
            // btnSelectClient
            // 
            this.btnSelectClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectClient.Location = new System.Drawing.Point(514, 4);
            this.btnSelectClient.Name = "btnSelectClient";
            this.btnSelectClient.Size = new System.Drawing.Size(29, 23);
            this.btnSelectClient.TabIndex = 17;
            this.btnSelectClient.Text = "...";
            this.btnSelectClient.UseVisualStyleBackColor = true;
            this.btnSelectClient.Click += new System.EventHandler(this.btnSelectClient_Click);
            // 
            // cmbClient
            // 
            this.cmbClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClient.FormattingEnabled = true;
            this.cmbClient.Location = new System.Drawing.Point(137, 6);
            this.cmbClient.Name = "cmbClient";
            this.cmbClient.Size = new System.Drawing.Size(373, 21);
            this.cmbClient.TabIndex = 16;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.pnOrderStatus);
            this.pnBottom.Controls.Add(this.btnCancel);
            this.pnBottom.Controls.Add(this.btnOk);
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Location = new System.Drawing.Point(0, 432);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(569, 40);
            this.pnBottom.TabIndex = 1;
            // 
            // pnOrderStatus
            // 
            this.pnOrderStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnOrderStatus.Controls.Add(this.txtDescription);
            this.pnOrderStatus.Controls.Add(this.txtStatusDate);
            this.pnOrderStatus.Location = new System.Drawing.Point(3, 6);
            this.pnOrderStatus.Name = "pnOrderStatus";
            this.pnOrderStatus.Size = new System.Drawing.Size(400, 28);
            this.pnOrderStatus.TabIndex = 2;
            this.pnOrderStatus.Visible = false;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDescription.ForeColor = System.Drawing.Color.DarkRed;
            this.txtDescription.Location = new System.Drawing.Point(142, 4);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(254, 20);
            this.txtDescription.TabIndex = 1;
            // 
            // txtStatusDate
            // 
            this.txtStatusDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtStatusDate.ForeColor = System.Drawing.Color.DarkRed;
            this.txtStatusDate.Location = new System.Drawing.Point(4, 4);
            this.txtStatusDate.Name = "txtStatusDate";
            this.txtStatusDate.ReadOnly = true;
            this.txtStatusDate.Size = new System.Drawing.Size(132, 20);
            this.txtStatusDate.TabIndex = 0;
            // 
            // FrmFutureOrder
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(569, 472);
            this.Controls.Add(this.tabCtrlOrderData);
            this.Controls.Add(this.pnBottom);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 250);
            this.Name = "FrmFutureOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Заявка на Строковий Ринок";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmFutureOrder_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFutureOrder_FormClosing);
            this.Load += new System.EventHandler(this.FrmFutureOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFutureOrder_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcContracts)).EndInit();
            this.pnOption.ResumeLayout(false);
            this.pnOption.PerformLayout();
            this.tabCtrlOrderData.ResumeLayout(false);
            this.tabPgMainData.ResumeLayout(false);
            this.tabPgMainData.PerformLayout();
            this.pnOrderTerm.ResumeLayout(false);
            this.pnOrderTerm.PerformLayout();
            this.tabPgClientData.ResumeLayout(false);
            this.tabPgClientData.PerformLayout();
            this.pnBottom.ResumeLayout(false);
            this.pnOrderStatus.ResumeLayout(false);
            this.pnOrderStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcClients)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cmbOrderType;
        private System.Windows.Forms.ComboBox cmbBuySell;
        private System.Windows.Forms.BindingSource bindSrcOrder;
        private System.Windows.Forms.ComboBox cmbContract;
        private System.Windows.Forms.Button btnSelectContract;
        private System.Windows.Forms.BindingSource bindSrcContracts;
        private System.Windows.Forms.TextBox txtQty;
        private UIConfig.Controls.TextBoxDoubleMask txtPrice;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtContractName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtKind;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Panel pnOption;
        private System.Windows.Forms.TextBox txtOptionType;
        private System.Windows.Forms.TabControl tabCtrlOrderData;
        private System.Windows.Forms.TabPage tabPgMainData;
        private System.Windows.Forms.TabPage tabPgClientData;
        private System.Windows.Forms.Panel pnBottom;
        private System.Windows.Forms.CheckBox chkIsAllowPartExec;
        private System.Windows.Forms.CheckBox chkIsFromClient;
        private System.Windows.Forms.TextBox txtBonus;
        private System.Windows.Forms.Button btnSelectClient;
        private System.Windows.Forms.ComboBox cmbClient;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.TextBox txtClientOrderNum;
        private System.Windows.Forms.BindingSource bindSrcClients;
        private System.Windows.Forms.DateTimePicker dtPickTermStartDate;
        private System.Windows.Forms.DateTimePicker dtPickTermEndDate;
        private System.Windows.Forms.Panel pnOrderTerm;
        private System.Windows.Forms.Panel pnOrderStatus;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtStatusDate;
        private UIConfig.Controls.TextBoxDoubleMask txtSum;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Button btnViewContract;
        private System.Windows.Forms.Label lblCurremcy;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.Label lblLot;
        private System.Windows.Forms.TextBox txtBxPriceRule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBxBaseAssetPrice;
        private System.Windows.Forms.Label label2;
        private UIConfig.Controls.TextBoxDoubleMask txtPriceByLot;
        private System.Windows.Forms.Label lblPriceByLot;
        private System.Windows.Forms.Button btnCalcMaxQty;
        private System.Windows.Forms.Button btnCurrencyConvert;
    }
}
