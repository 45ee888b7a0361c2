using System;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.IFutureData;

namespace GalmeVan.Dict
{
    /// <summary>
    /// Конвертація суми з однієї валюти в іншу за курсом на сьогодні
    /// </summary>
    public class FrmCurrencyConvert : Form
    {
        private readonly ComboBox cmbFrom = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbTo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtSumFrom = new TextBox();
        private readonly TextBox txtSumTo = new TextBox { ReadOnly = true };
        /// <summary>
        /// Set only here: false when loading failed or the list is empty.
        /// </summary>
        private readonly bool bIsCurrensiesLoad;
        private double fSumTo;

        public bool IsCurrensiesLoad { get { return bIsCurrensiesLoad; } }
        /// <summary>
        /// Formatted in the current culture, e.g. 12.5 gives "12,5" or "12.5"; Convert accepts
        /// both.
        /// </summary>
        public double SumFrom { set { txtSumFrom.Text = value.ToString("0.#####"); } }
        public string ConvertTo { set { cmbTo.SelectedValue = value; } }
        public double SumTo { get { return fSumTo; } }

        public FrmCurrencyConvert()
        {
            Text = "Конвертація валют";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 130);
            new Label { Text = "Сума", Parent = this }.SetBounds(10, 12, 60, 20);
            txtSumFrom.SetBounds(80, 10, 100, 20);
            cmbFrom.SetBounds(190, 10, 100, 20);
            new Label { Text = "Результат", Parent = this }.SetBounds(10, 42, 60, 20);
            txtSumTo.SetBounds(80, 40, 100, 20);
            cmbTo.SetBounds(190, 40, 100, 20);
            Button btnConvert = new Button { Text = "Перерахувати" };
            btnConvert.SetBounds(10, 95, 100, 24);
            Button btnOk = new Button { Text = "OK" };
            btnOk.SetBounds(130, 95, 75, 24);
            Button btnCancel = new Button { Text = "Відміна", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(215, 95, 75, 24);
            btnConvert.Click += (s, e) => Convert();
            // The form closes with OK only after a successful conversion, so SumTo holds the
            // result.
            btnOk.Click += (s, e) => { if (Convert()) DialogResult = DialogResult.OK; };
            txtSumFrom.KeyPress += (s, e) => GalmeVan.Support.CTextBoxExtensions.DoubleMasked_KeyPress(s, e);
            Controls.AddRange(new Control[] { txtSumFrom, cmbFrom, txtSumTo, cmbTo, btnConvert, btnOk, btnCancel });
            CancelButton = btnCancel;
            try
            {
                IFutureDataSet.CurrencyDataTable tblCurrency = CDataController.Instance.SvcClient.GetCurrensies();
                BindCurrency(cmbFrom, tblCurrency);
                // A copy, so the two combos do not share one binding position and move together.
                BindCurrency(cmbTo, tblCurrency.Copy());
                bIsCurrensiesLoad = tblCurrency.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BindCurrency(ComboBox cmb, System.Data.DataTable tbl)
        {
            cmb.DisplayMember = "CurrencyCode";
            cmb.ValueMember = "CurrencyCode";
            cmb.DataSource = tbl;
        }

        private bool Convert()
        {
            double fSum;
            // Spaces are dropped and a comma becomes a dot, e.g. "1 234,50" parses as 1234.5;
            // "1,234.5" becomes "1.234.5" and fails without a message.
            if (!double.TryParse(txtSumFrom.Text.Replace(" ", "").Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fSum))
                return false;
            try
            {
                fSumTo = CDataController.Instance.SvcClient.CurrencyConvert(fSum, System.Convert.ToString(cmbFrom.SelectedValue), System.Convert.ToString(cmbTo.SelectedValue), DateTime.Today);
                // N5 shows group separators and five decimals, e.g. 1234.5 becomes "1,234.50000"
                // under an English culture.
                txtSumTo.Text = fSumTo.ToString("N5");
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
