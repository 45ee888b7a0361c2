namespace GalmeVan.FutureMoney
{
    partial class MoneyLimitControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный в Конструкторе компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dsIFuture = new GalmeVan.IFutureData.IFutureDataSet();
            this.bindSrcLimit = new System.Windows.Forms.BindingSource(this.components);
            this.dtgViewLimit = new GalmeVan.Support.DataGridViewVirtual();
            this.dtgColTxtLimitDescript = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgTxtColCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtSaldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtBlockLmtSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgColTxtAvailableSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // dsIFuture
            // 
            this.dsIFuture.DataSetName = "IFutureDataSet";
            this.dsIFuture.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindSrcLimit
            // 
            this.bindSrcLimit.DataMember = "MoneyLimit";
            this.bindSrcLimit.DataSource = this.dsIFuture;
            // 
            // dtgViewLimit
            // 
            this.dtgViewLimit.AllowUserToAddRows = false;
            this.dtgViewLimit.AllowUserToDeleteRows = false;
            this.dtgViewLimit.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dtgViewLimit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgViewLimit.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgViewLimit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgViewLimit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtgColTxtLimitDescript,
            this.dtgColTxtAcc,
            this.dtgTxtColCurrencyCode,
            this.dtgColTxtSaldo,
            this.dtgColTxtBlockLmtSum,
            this.dtgColTxtAvailableSum});
            this.dtgViewLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgViewLimit.Location = new System.Drawing.Point(0, 0);
            this.dtgViewLimit.MultiSelect = false;
            this.dtgViewLimit.Name = "dtgViewLimit";
            this.dtgViewLimit.ReadOnly = true;
            this.dtgViewLimit.RowHeadersVisible = false;
            this.dtgViewLimit.Size = new System.Drawing.Size(765, 83);
            this.dtgViewLimit.TabIndex = 35;
            this.dtgViewLimit.VirtualBindingSource = null;
            this.dtgViewLimit.VirtualMode = true;
            // 
            // dtgColTxtLimitDescript
            // 
            this.dtgColTxtLimitDescript.HeaderText = "";
            this.dtgColTxtLimitDescript.Name = "dtgColTxtLimitDescript";
            this.dtgColTxtLimitDescript.ReadOnly = true;
            this.dtgColTxtLimitDescript.Width = 150;
            // 
            // dtgColTxtAcc
            // 
            this.dtgColTxtAcc.HeaderText = "Рахунок";
            this.dtgColTxtAcc.Name = "dtgColTxtAcc";
            this.dtgColTxtAcc.ReadOnly = true;
            this.dtgColTxtAcc.Width = 150;
            // 
            // dtgTxtColCurrencyCode
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgTxtColCurrencyCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgTxtColCurrencyCode.HeaderText = "Валюта";
            this.dtgTxtColCurrencyCode.Name = "dtgTxtColCurrencyCode";
            this.dtgTxtColCurrencyCode.ReadOnly = true;
            this.dtgTxtColCurrencyCode.Width = 60;
            // 
            // dtgColTxtSaldo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.dtgColTxtSaldo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtgColTxtSaldo.HeaderText = "Сальдо";
            this.dtgColTxtSaldo.Name = "dtgColTxtSaldo";
            this.dtgColTxtSaldo.ReadOnly = true;
            this.dtgColTxtSaldo.Width = 130;
            // 
            // dtgColTxtBlockLmtSum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.dtgColTxtBlockLmtSum.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtgColTxtBlockLmtSum.HeaderText = "Резерв (LMT-заявки)";
            this.dtgColTxtBlockLmtSum.Name = "dtgColTxtBlockLmtSum";
            this.dtgColTxtBlockLmtSum.ReadOnly = true;
            this.dtgColTxtBlockLmtSum.Width = 140;
            // 
            // dtgColTxtAvailableSum
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.dtgColTxtAvailableSum.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtgColTxtAvailableSum.HeaderText = "Доступно";
            this.dtgColTxtAvailableSum.Name = "dtgColTxtAvailableSum";
            this.dtgColTxtAvailableSum.ReadOnly = true;
            this.dtgColTxtAvailableSum.Width = 130;
            // 
            // MoneyLimitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtgViewLimit);
            this.Name = "MoneyLimitControl";
            this.Size = new System.Drawing.Size(765, 83);
            ((System.ComponentModel.ISupportInitialize)(this.dsIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgViewLimit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GalmeVan.IFutureData.IFutureDataSet dsIFuture;
        private System.Windows.Forms.BindingSource bindSrcLimit;
        private Support.DataGridViewVirtual dtgViewLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtLimitDescript;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtAcc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgTxtColCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtSaldo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtBlockLmtSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtgColTxtAvailableSum;
    }
}
