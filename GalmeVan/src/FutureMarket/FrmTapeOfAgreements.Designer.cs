using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GalmeVan.IFutureData;
using GalmeVan.Support;

namespace GalmeVan.FutureMarket
{
    partial class FrmTapeOfAgreements
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private DataGridViewVirtual dtgViewTape;
        private IFutureDataSet dsIFuture;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTapeOfAgreements));
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcContracts = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrcAgreeTape = new System.Windows.Forms.BindingSource(this.components);
            this.dtgViewTape = new GalmeVan.Support.DataGridViewVirtual();
            this.dtgColAgreeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColAgreementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColContractCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColAgreeSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColIsBuy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtgColDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColContractID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.btnLevel2 = new System.Windows.Forms.Button();
            this.btnDtgSettungs = new System.Windows.Forms.Button();
            this.btnContractSelect = new System.Windows.Forms.Button();
            this.cmbContract = new System.Windows.Forms.ComboBox();
            this.txtBxTicker = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAgreeTape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTape)).BeginInit();
            this.panelSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindSrcContracts
            // 
            this.bindSrcContracts.PositionChanged += new System.EventHandler(this.bindSrcContracts_PositionChanged);
            // 
            // bindSrcAgreeTape
            // 
            this.bindSrcAgreeTape.DataMember = "AgreementsTape";
            this.bindSrcAgreeTape.DataSource = this.dsIFuture;
            // 
            // dtgViewTape
            // 
            this.dtgViewTape.AllowUserToAddRows = false;
            this.dtgViewTape.AllowUserToDeleteRows = false;
            this.dtgViewTape.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewTape.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewTape.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColAgreeDate,
            this.dtgColAgreementID,
            this.dtgColTicker,
            this.dtgColContractCode,
            this.dtgColPrice,
            this.dtgColQty,
            this.dtgColAgreeSum,
            this.dtgColIsBuy,
            this.dtgColDirection,
            this.dtgColContractID});
            this.dtgViewTape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewTape.Location = new System.Drawing.Point(0, 21);
            this.dtgViewTape.MultiSelect = false;
            this.dtgViewTape.Name = "dtgViewTape";
            this.dtgViewTape.ReadOnly = true;
            this.dtgViewTape.RowHeadersWidth = 30;
            this.dtgViewTape.Size = new System.Drawing.Size(751, 337);
            this.dtgViewTape.TabIndex = 0;
            this.dtgViewTape.VirtualBindingSource = null;
            this.dtgViewTape.VirtualMode = true;
            this.dtgViewTape.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgViewTape_CellFormatting);
            // 
            // dtgColAgreeDate
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "T";
            dataGridViewCellStyle1.NullValue = null;
            this.dtgColAgreeDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtgColAgreeDate.HeaderText = "Час уклад.";
            this.dtgColAgreeDate.Name = "dtgColAgreeDate";
            this.dtgColAgreeDate.ReadOnly = true;
            this.dtgColAgreeDate.Width = 85;
            // 
            // dtgColAgreementID
            // 
            this.dtgColAgreementID.HeaderText = "№";
            this.dtgColAgreementID.Name = "dtgColAgreementID";
            this.dtgColAgreementID.ReadOnly = true;
            this.dtgColAgreementID.Visible = false;
            this.dtgColAgreementID.Width = 80;
            // 
            // dtgColTicker
            // 
            this.dtgColTicker.HeaderText = "Тікер";
            this.dtgColTicker.Name = "dtgColTicker";
            this.dtgColTicker.ReadOnly = true;
            // 
            // dtgColContractCode
            // 
            this.dtgColContractCode.HeaderText = "Код Контракту";
            this.dtgColContractCode.Name = "dtgColContractCode";
            this.dtgColContractCode.ReadOnly = true;
            this.dtgColContractCode.Width = 150;
            // 
            // dtgColPrice
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.dtgColPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgColPrice.HeaderText = "Ціна";
            this.dtgColPrice.Name = "dtgColPrice";
            this.dtgColPrice.ReadOnly = true;
            // 
            // dtgColQty
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.dtgColQty.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtgColQty.HeaderText = "Кількість";
            this.dtgColQty.Name = "dtgColQty";
            this.dtgColQty.ReadOnly = true;
            // 
            // dtgColAgreeSum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.dtgColAgreeSum.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtgColAgreeSum.HeaderText = "Сума";
            this.dtgColAgreeSum.Name = "dtgColAgreeSum";
            this.dtgColAgreeSum.ReadOnly = true;
            // 
            // dtgColIsBuy
            // 
            this.dtgColIsBuy.HeaderText = "Купівля";
            this.dtgColIsBuy.Name = "dtgColIsBuy";
            this.dtgColIsBuy.ReadOnly = true;
            this.dtgColIsBuy.Visible = false;
            this.dtgColIsBuy.Width = 60;
            // 
            // dtgColDirection
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgColDirection.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtgColDirection.HeaderText = "Операція";
            this.dtgColDirection.Name = "dtgColDirection";
            this.dtgColDirection.ReadOnly = true;
            this.dtgColDirection.Width = 70;
            // 
            // dtgColContractID
            // 
            this.dtgColContractID.HeaderText = "Контракт ID";
            this.dtgColContractID.Name = "dtgColContractID";
            this.dtgColContractID.ReadOnly = true;
            this.dtgColContractID.Visible = false;
            // 
            // panelSelect
            // 
            this.panelSelect.Controls.Add(this.btnLevel2);
            this.panelSelect.Controls.Add(this.btnDtgSettungs);
            this.panelSelect.Controls.Add(this.btnContractSelect);
            this.panelSelect.Controls.Add(this.cmbContract);
            this.panelSelect.Controls.Add(this.txtBxTicker);
            this.panelSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelect.Location = new System.Drawing.Point(0, 0);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(751, 21);
            this.panelSelect.TabIndex = 7;
            // 
            // btnLevel2
            // 
            this.btnLevel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLevel2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLevel2.Image = global::GalmeVan.Properties.Resources.MarketDepth;
            this.btnLevel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLevel2.Location = new System.Drawing.Point(485, 0);
            this.btnLevel2.Name = "btnLevel2";
            this.btnLevel2.Size = new System.Drawing.Size(117, 21);
            this.btnLevel2.TabIndex = 4;
            this.btnLevel2.Text = "Глибина ринку";
            this.btnLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLevel2.UseVisualStyleBackColor = true;
            this.btnLevel2.Click += new System.EventHandler(this.btnLevel2_Click);
            // 
            // btnDtgSettungs
            // 
            this.btnDtgSettungs.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDtgSettungs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDtgSettungs.Image = global::GalmeVan.Properties.Resources.Grid___Select_Row;
            this.btnDtgSettungs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDtgSettungs.Location = new System.Drawing.Point(602, 0);
            this.btnDtgSettungs.Name = "btnDtgSettungs";
            this.btnDtgSettungs.Size = new System.Drawing.Size(149, 21);
            this.btnDtgSettungs.TabIndex = 3;
            this.btnDtgSettungs.Text = "Налаштування списку";
            this.btnDtgSettungs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDtgSettungs.UseVisualStyleBackColor = true;
            this.btnDtgSettungs.Click += new System.EventHandler(this.tsBtnDtgSettungs_Click);
            // 
            // btnContractSelect
            // 
            this.btnContractSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnContractSelect.Location = new System.Drawing.Point(382, 0);
            this.btnContractSelect.Name = "btnContractSelect";
            this.btnContractSelect.Size = new System.Drawing.Size(25, 21);
            this.btnContractSelect.TabIndex = 2;
            this.btnContractSelect.Text = "...";
            this.btnContractSelect.UseVisualStyleBackColor = true;
            this.btnContractSelect.Click += new System.EventHandler(this.btnContractSelect_Click);
            // 
            // cmbContract
            // 
            this.cmbContract.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContract.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbContract.FormattingEnabled = true;
            this.cmbContract.Location = new System.Drawing.Point(131, 0);
            this.cmbContract.Name = "cmbContract";
            this.cmbContract.Size = new System.Drawing.Size(251, 21);
            this.cmbContract.TabIndex = 1;
            // 
            // txtBxTicker
            // 
            this.txtBxTicker.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtBxTicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBxTicker.Location = new System.Drawing.Point(0, 0);
            this.txtBxTicker.Multiline = true;
            this.txtBxTicker.Name = "txtBxTicker";
            this.txtBxTicker.ReadOnly = true;
            this.txtBxTicker.Size = new System.Drawing.Size(131, 21);
            this.txtBxTicker.TabIndex = 0;
            // 
            // FrmTapeOfAgreements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 358);
            this.Controls.Add(this.dtgViewTape);
            this.Controls.Add(this.panelSelect);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTapeOfAgreements";
            this.ShowInTaskbar = false;
            this.Text = "Стрічка торгів";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTapeOfAgreements_FormClosing);
            this.Load += new System.EventHandler(this.FrmTapeOfAgreements_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAgreeTape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewTape)).EndInit();
            this.panelSelect.ResumeLayout(false);
            this.panelSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private BindingSource bindSrcContracts;
        private BindingSource bindSrcAgreeTape;
        private Panel panelSelect;
        private Button btnLevel2;
        private Button btnDtgSettungs;
        private Button btnContractSelect;
        private ComboBox cmbContract;
        private TextBox txtBxTicker;

        private DataGridViewTextBoxColumn dtgColAgreeDate;
        private DataGridViewTextBoxColumn dtgColAgreementID;
        private DataGridViewTextBoxColumn dtgColTicker;
        private DataGridViewTextBoxColumn dtgColContractCode;
        private DataGridViewTextBoxColumn dtgColPrice;
        private DataGridViewTextBoxColumn dtgColQty;
        private DataGridViewTextBoxColumn dtgColAgreeSum;
        private DataGridViewCheckBoxColumn dtgColIsBuy;
        private DataGridViewTextBoxColumn dtgColDirection;
        private DataGridViewTextBoxColumn dtgColContractID;

    }
}
