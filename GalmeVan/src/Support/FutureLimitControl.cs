/*
 * Displays a read-only snapshot of limit and sum values, one text box per property of a held
 * CFutureLimit object. The constructor points a BindingSource at that object, and
 * BindingFutureLimitContols must then be called once to attach the text boxes. Updates may arrive
 * from any thread through UpdateFutureLimitControl, which marshals to the UI thread. They are
 * handed to the same held object, and the bindings are then reset so every box rereads its value.
 */
using System;
using System.Windows.Forms;
using GalmeVan.IFuture;

namespace GalmeVan.Support
{
    public class FutureLimitControl : UserControl
    {
        /// <summary>
        /// Static, so one lock is shared by every instance of this control.
        /// </summary>
        private static object objSyncRoot = new object();
       
        private delegate void UpdateFutureLimitControlDelegate(CFutureLimit cFutureLimit);
        /// <summary>
        /// This instance stays the binding source for the control's whole life, and updates go into
        /// it rather than replacing it, so existing bindings stay attached.
        /// </summary>
        private CFutureLimit cFutureLimit = new CFutureLimit();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtRfsLimit;
        private System.Windows.Forms.TextBox txtAddLimit;
        private System.Windows.Forms.TextBox txtStartLimit;
        private System.Windows.Forms.TextBox txtClearingSum;
        private System.Windows.Forms.TextBox txtBlockSum;
        private System.Windows.Forms.TextBox txtNeededSum;
        private System.Windows.Forms.TextBox txtRequeriedAddLmtSum;
        private System.Windows.Forms.TextBox txtAddLmtRest;
        private System.Windows.Forms.BindingSource bindSrcFutureLimit;
        private System.Windows.Forms.TextBox txtOnDate;

        public FutureLimitControl()
        {
            InitializeComponent();

            // This must run before BindingFutureLimitContols, which binds to this source.
            this.bindSrcFutureLimit.DataSource = this.cFutureLimit;
        }

        public void BindingFutureLimitContols()
        {
            try
            {
                // Never means the boxes do not write back to the object. A second call to this
                // method adds duplicate bindings and fails, and that error is shown in a message
                // box.
                this.txtOnDate.DataBindings.Add("Text", this.bindSrcFutureLimit, "OnDate", true,
                    DataSourceUpdateMode.Never, null, "dd.MM.yyyy HH:mm:ss");

                // N2 gives two decimals with group separators in the current culture, so 1234.5
                // shows as 1,234.50 under en-US.
                this.txtRfsLimit.DataBindings.Add("Text", this.bindSrcFutureLimit, "RfsLimit", true,
                    DataSourceUpdateMode.Never, null, "N2");

                this.txtAddLimit.DataBindings.Add("Text", this.bindSrcFutureLimit, "AddLimit", true,
                    DataSourceUpdateMode.Never, null, "N2");

                this.txtStartLimit.DataBindings.Add("Text", this.bindSrcFutureLimit, "StartLimit", true,
                    DataSourceUpdateMode.Never, null, "N2");

                this.txtClearingSum.DataBindings.Add("Text", this.bindSrcFutureLimit, "ClearingSum", true,
                    DataSourceUpdateMode.Never, null, "N2");

                this.txtBlockSum.DataBindings.Add("Text", this.bindSrcFutureLimit, "BlockSum", true,
                    DataSourceUpdateMode.Never, null, "N2");

                this.txtNeededSum.DataBindings.Add("Text", this.bindSrcFutureLimit, "NeededSum", true,
                    DataSourceUpdateMode.Never, null, "N2");

                this.txtRequeriedAddLmtSum.DataBindings.Add("Text", this.bindSrcFutureLimit, "RequeriedAddLmtSum", true,
                    DataSourceUpdateMode.Never, null, "N2");

                this.txtAddLmtRest.DataBindings.Add("Text", this.bindSrcFutureLimit, "AddLmtRest", true,
                    DataSourceUpdateMode.Never, null, "N2");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        public void UpdateFutureLimitControl(CFutureLimit cFutureLimit)
        {
            // Invoke is synchronous, so a background caller blocks until the UI thread has applied
            // the update.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateFutureLimitControlDelegate(UpdateFutureLimit),
                    new object[] { cFutureLimit });
                return;
            }

            UpdateFutureLimit(cFutureLimit);
        }

        private void UpdateFutureLimit(CFutureLimit cLmt)
        {
            lock (objSyncRoot)
            {
                this.cFutureLimit.UpdateValues(cLmt);
                // The false argument tells bound controls to reread values only, since the set of
                // properties has not changed.
                this.bindSrcFutureLimit.ResetBindings(false);
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtRfsLimit = new System.Windows.Forms.TextBox();
            this.txtAddLimit = new System.Windows.Forms.TextBox();
            this.txtStartLimit = new System.Windows.Forms.TextBox();
            this.txtClearingSum = new System.Windows.Forms.TextBox();
            this.txtBlockSum = new System.Windows.Forms.TextBox();
            this.txtNeededSum = new System.Windows.Forms.TextBox();
            this.txtRequeriedAddLmtSum = new System.Windows.Forms.TextBox();
            this.txtAddLmtRest = new System.Windows.Forms.TextBox();
            this.bindSrcFutureLimit = new System.Windows.Forms.BindingSource(this.components);
            this.txtOnDate = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label lblRfsLimit = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblAddLimit = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblStartLimit = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblClearingSum = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblBlockSum = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblNeededSum = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblRequeriedAddLmtSum = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblAddLmtRest = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblOnDate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcFutureLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRfsLimit
            // 
            lblRfsLimit.AutoSize = true;
            lblRfsLimit.Location = new System.Drawing.Point(3, 36);
            lblRfsLimit.Name = "lblRfsLimit";
            lblRfsLimit.Size = new System.Drawing.Size(83, 13);
            lblRfsLimit.TabIndex = 0;
            lblRfsLimit.Text = "Грошовий ліміт";
            // 
            // lblAddLimit
            // 
            lblAddLimit.AutoSize = true;
            lblAddLimit.Location = new System.Drawing.Point(3, 65);
            lblAddLimit.Name = "lblAddLimit";
            lblAddLimit.Size = new System.Drawing.Size(196, 13);
            lblAddLimit.TabIndex = 1;
            lblAddLimit.Text = "Ліміт за Додатковим забеспеченням";
            // 
            // lblStartLimit
            // 
            lblStartLimit.AutoSize = true;
            lblStartLimit.Location = new System.Drawing.Point(3, 94);
            lblStartLimit.Name = "lblStartLimit";
            lblStartLimit.Size = new System.Drawing.Size(132, 13);
            lblStartLimit.TabIndex = 2;
            lblStartLimit.Text = "Повний початковий ліміт";
            // 
            // lblClearingSum
            // 
            lblClearingSum.AutoSize = true;
            lblClearingSum.Location = new System.Drawing.Point(3, 123);
            lblClearingSum.Name = "lblClearingSum";
            lblClearingSum.Size = new System.Drawing.Size(87, 13);
            lblClearingSum.TabIndex = 3;
            lblClearingSum.Text = "Клірінгова сума";
            // 
            // lblBlockSum
            // 
            lblBlockSum.AutoSize = true;
            lblBlockSum.Location = new System.Drawing.Point(3, 152);
            lblBlockSum.Name = "lblBlockSum";
            lblBlockSum.Size = new System.Drawing.Size(232, 13);
            lblBlockSum.TabIndex = 4;
            lblBlockSum.Text = "Заблокована за відкритими позиціями сума";
            // 
            // lblNeededSum
            // 
            lblNeededSum.AutoSize = true;
            lblNeededSum.Location = new System.Drawing.Point(3, 181);
            lblNeededSum.Name = "lblNeededSum";
            lblNeededSum.Size = new System.Drawing.Size(249, 13);
            lblNeededSum.TabIndex = 5;
            lblNeededSum.Text = "Необхідна для розрахунків сума залишку в СКТ";
            // 
            // lblRequeriedAddLmtSum
            // 
            lblRequeriedAddLmtSum.AutoSize = true;
            lblRequeriedAddLmtSum.Location = new System.Drawing.Point(3, 210);
            lblRequeriedAddLmtSum.Name = "lblRequeriedAddLmtSum";
            lblRequeriedAddLmtSum.Size = new System.Drawing.Size(375, 13);
            lblRequeriedAddLmtSum.TabIndex = 6;
            lblRequeriedAddLmtSum.Text = "Необхідна для поповнення рахунку в СКТ сума (за Дод. забеспеченням)";
            // 
            // lblAddLmtRest
            // 
            lblAddLmtRest.AutoSize = true;
            lblAddLmtRest.Location = new System.Drawing.Point(3, 239);
            lblAddLmtRest.Name = "lblAddLmtRest";
            lblAddLmtRest.Size = new System.Drawing.Size(216, 13);
            lblAddLmtRest.TabIndex = 7;
            lblAddLmtRest.Text = "Залишок за Додатковим забеспеченням";
            // 
            // txtRfsLimit
            // 
            this.txtRfsLimit.Location = new System.Drawing.Point(382, 29);
            this.txtRfsLimit.Name = "txtRfsLimit";
            this.txtRfsLimit.ReadOnly = true;
            this.txtRfsLimit.Size = new System.Drawing.Size(206, 20);
            this.txtRfsLimit.TabIndex = 8;
            this.txtRfsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAddLimit
            // 
            this.txtAddLimit.Location = new System.Drawing.Point(382, 58);
            this.txtAddLimit.Name = "txtAddLimit";
            this.txtAddLimit.ReadOnly = true;
            this.txtAddLimit.Size = new System.Drawing.Size(206, 20);
            this.txtAddLimit.TabIndex = 9;
            this.txtAddLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStartLimit
            // 
            this.txtStartLimit.Location = new System.Drawing.Point(382, 87);
            this.txtStartLimit.Name = "txtStartLimit";
            this.txtStartLimit.ReadOnly = true;
            this.txtStartLimit.Size = new System.Drawing.Size(206, 20);
            this.txtStartLimit.TabIndex = 10;
            this.txtStartLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtClearingSum
            // 
            this.txtClearingSum.Location = new System.Drawing.Point(382, 116);
            this.txtClearingSum.Name = "txtClearingSum";
            this.txtClearingSum.ReadOnly = true;
            this.txtClearingSum.Size = new System.Drawing.Size(206, 20);
            this.txtClearingSum.TabIndex = 11;
            this.txtClearingSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBlockSum
            // 
            this.txtBlockSum.Location = new System.Drawing.Point(382, 145);
            this.txtBlockSum.Name = "txtBlockSum";
            this.txtBlockSum.ReadOnly = true;
            this.txtBlockSum.Size = new System.Drawing.Size(206, 20);
            this.txtBlockSum.TabIndex = 12;
            this.txtBlockSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNeededSum
            // 
            this.txtNeededSum.Location = new System.Drawing.Point(382, 174);
            this.txtNeededSum.Name = "txtNeededSum";
            this.txtNeededSum.ReadOnly = true;
            this.txtNeededSum.Size = new System.Drawing.Size(206, 20);
            this.txtNeededSum.TabIndex = 13;
            this.txtNeededSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRequeriedAddLmtSum
            // 
            this.txtRequeriedAddLmtSum.Location = new System.Drawing.Point(382, 203);
            this.txtRequeriedAddLmtSum.Name = "txtRequeriedAddLmtSum";
            this.txtRequeriedAddLmtSum.ReadOnly = true;
            this.txtRequeriedAddLmtSum.Size = new System.Drawing.Size(206, 20);
            this.txtRequeriedAddLmtSum.TabIndex = 14;
            this.txtRequeriedAddLmtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAddLmtRest
            // 
            this.txtAddLmtRest.Location = new System.Drawing.Point(382, 232);
            this.txtAddLmtRest.Name = "txtAddLmtRest";
            this.txtAddLmtRest.ReadOnly = true;
            this.txtAddLmtRest.Size = new System.Drawing.Size(206, 20);
            this.txtAddLmtRest.TabIndex = 15;
            this.txtAddLmtRest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOnDate
            // 
            this.txtOnDate.Location = new System.Drawing.Point(382, 3);
            this.txtOnDate.Name = "txtOnDate";
            this.txtOnDate.ReadOnly = true;
            this.txtOnDate.Size = new System.Drawing.Size(206, 20);
            this.txtOnDate.TabIndex = 17;
            this.txtOnDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOnDate
            // 
            lblOnDate.AutoSize = true;
            lblOnDate.Location = new System.Drawing.Point(3, 10);
            lblOnDate.Name = "lblOnDate";
            lblOnDate.Size = new System.Drawing.Size(67, 13);
            lblOnDate.TabIndex = 16;
            lblOnDate.Text = "Дата та час";
            // 
            // FutureLimitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtOnDate);
            this.Controls.Add(lblOnDate);
            this.Controls.Add(this.txtAddLmtRest);
            this.Controls.Add(this.txtRequeriedAddLmtSum);
            this.Controls.Add(this.txtNeededSum);
            this.Controls.Add(this.txtBlockSum);
            this.Controls.Add(this.txtClearingSum);
            this.Controls.Add(this.txtStartLimit);
            this.Controls.Add(this.txtAddLimit);
            this.Controls.Add(this.txtRfsLimit);
            this.Controls.Add(lblAddLmtRest);
            this.Controls.Add(lblRequeriedAddLmtSum);
            this.Controls.Add(lblNeededSum);
            this.Controls.Add(lblBlockSum);
            this.Controls.Add(lblClearingSum);
            this.Controls.Add(lblStartLimit);
            this.Controls.Add(lblAddLimit);
            this.Controls.Add(lblRfsLimit);
            this.Name = "FutureLimitControl";
            this.Size = new System.Drawing.Size(595, 261);
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcFutureLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
