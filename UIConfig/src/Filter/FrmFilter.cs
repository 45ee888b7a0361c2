/*
 * Shows a dialog where the user types filter values for a caller-supplied list of CFilterItem
 * objects, one grid row per item, and joins them into one filter expression. Load binds the three
 * designer columns to item properties and fills the union combo with two choices. CellValidating
 * checks each typed value against the item's DataType through CheckValueType. On OK,
 * GetFilterString builds the expression from non-empty rows in list order, and FilterString
 * exposes it after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace UIConfig.Filter
{
    public partial class FrmFilter : Form
    {
        // CONSTANT-----------------------------------------------------------
        protected const string sAnd = " AND ";
        /// <summary>
        /// The joiners carry their own surrounding spaces, so item strings can be appended straight
        /// after them.
        /// </summary>
        protected const string sOr = " OR ";
        /// <summary>
        /// Only these display texts appear in the combo; Load pairs them with ids 1 and 0.
        /// </summary>
        protected const string sDisplayAnd = "Та";          //Показуються користувачу
        protected const string sDisplayOr = "Або";

        // SECTION 2. Declaration of Variables
        //--------------------------------------------------------------------
        private List<CFilterItem> lstRows;
        /// <summary>
        /// Stays empty until OK is pressed without errors, and stays empty if every row is blank.
        /// </summary>
        private string strFilter = string.Empty;
        private List<CUnionCondition> lstUnionCondition = new List<CUnionCondition>();

        public string FilterString
        {
            get { return strFilter; }
        }

        // CONSTRUCTOR--------------------------------------------------------

        public FrmFilter(ref List<CFilterItem> lst)
        {
            // The grid is bound to this same list object, so edits land in the caller's items even
            // if the dialog is cancelled.
            lstRows = lst;
            // Must run before bindSrc is touched, because the BindingSource is created here.
            InitializeComponent();
            if (lstRows != null)
            {
                bindSrc.DataSource = lstRows;
            }
        }

        #region --- Private methods ---

        // FORM EVENT HANDLER-------------------------------------------------
        private void FrmFilter_Load(object sender, EventArgs e)
        {
            // With no list the grid is left unbound and empty.
            if (lstRows == null) { return; }
            try
            {
                // Add union condition row---------------------------------------------
                lstUnionCondition.Add(new CUnionCondition(0, sDisplayOr));
                // Id 0 is the OR choice; GetFilterString turns UnionID 0 into OR and any other
                // value into AND.
                lstUnionCondition.Add(new CUnionCondition(1, sDisplayAnd));
                dtgColUnion.DataSource = lstUnionCondition;
                dtgColUnion.ValueMember = "UnionId";
                dtgColUnion.DisplayMember = "UnionName";

                // Datagrid binding
                dtgView.AutoGenerateColumns = false;
                // Automatic column generation is off, so only these three columns show, each
                // mapped by property name.
                dtgColName.DataPropertyName = "HeaderText";
                dtgColValue.DataPropertyName = "FilterValue";
                dtgColUnion.DataPropertyName = "UnionID";
                dtgView.DataSource = bindSrc;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// i counts every item, skipped ones too, so it stays equal to the grid row index. An
        /// item's union joins it to the next non-empty item. For example, with rows A (UnionID 0),
        /// B (UnionID 1) and C, the output is "A OR B AND C", and C's own union is never used.
        /// </summary>
        private string GetFilterString(out bool bIsErr)
        {
            bIsErr = false;
            if (lstRows == null || lstRows.Count <= 0) { return string.Empty; }

            string sUnion = string.Empty;
            string sItemString = string.Empty;
            string sItemError = string.Empty;
            StringBuilder sb = new StringBuilder();
            int i = 0;

            try
            {
                foreach (var item in lstRows)
                {
                    if (item.FilterValue != null && item.FilterValue.Trim().Length > 0)
                    {
                        sItemString = item.GenerateItemString(out sItemError);
                        // The first bad item stops the build. Its row gets the error text and
                        // focus moves to column 1, the value column, and an empty string is
                        // returned.
                        if (sItemError.Length > 0)//error
                        {
                            bIsErr = true;
                            if (i < dtgView.Rows.Count)
                            {
                                dtgView.Rows[i].ErrorText = sItemError;
                                if (dtgView.Rows[i].Cells.Count > 1)
                                {
                                    dtgView.CurrentCell = dtgView.Rows[i].Cells[1];
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, sItemError);
                            }
                            return string.Empty;
                        }
                        else//let's go!
                        {
                            // Clears an error mark left by an earlier OK attempt on this row.
                            dtgView.Rows[i].ErrorText = string.Empty;
                            sb.Append(sUnion).Append(sItemString);
                            sUnion = item.UnionID == 0 ? sOr : sAnd;
                        }
                    }
                    i++;
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                bIsErr = true;
                MessageBox.Show(this, ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reports only whether the text is a recognised yes/no word, compared case-insensitively,
        /// or something bool.TryParse accepts; the parsed value is thrown away.
        /// </summary>
        private bool Boolean_Parse(string val)
        {
            bool bResult = true;
            string strTmp;

            if (val.Equals("Так", StringComparison.OrdinalIgnoreCase)
                || val.Equals("+", StringComparison.OrdinalIgnoreCase)
                || val.Equals("Да", StringComparison.OrdinalIgnoreCase)
               || val.Equals("Yes", StringComparison.OrdinalIgnoreCase)
                || val.Equals("True", StringComparison.OrdinalIgnoreCase)
                || val.Equals("1", StringComparison.OrdinalIgnoreCase)
                )
            {
                strTmp = "true";
            }
            else if (val.Equals("Ні", StringComparison.OrdinalIgnoreCase)
                || val.Equals("-", StringComparison.OrdinalIgnoreCase)
                || val.Equals("Нет", StringComparison.OrdinalIgnoreCase)
               || val.Equals("No", StringComparison.OrdinalIgnoreCase)
                || val.Equals("False", StringComparison.OrdinalIgnoreCase)
                || val.Equals("0", StringComparison.OrdinalIgnoreCase)
                )
            {
                strTmp = "false";
            }
            else
            {
                strTmp = val;
            }

            return bool.TryParse(strTmp, out bResult);
        }
        #endregion

        #region --- DataGridView.CellValidating ---

        /// <summary>
        /// Only the FilterValue column is checked. All spaces are removed first. For float, double
        /// and decimal items, both comma and period become the current culture's decimal separator
        /// and the result is written back to the cell. For example, "1 234,5" with separator "."
        /// becomes "1234.5". The item checked is bindSrc.Current. Setting e.Cancel keeps the user
        /// in the cell.
        /// </summary>
        private void dtgView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) { return; }
                if (e.ColumnIndex < 0) { return; }
                if (bindSrc.Current == null || bindSrc.Count <= 0) { return; }

                if (dtgView.Columns[e.ColumnIndex].DataPropertyName.Equals("FilterValue", StringComparison.OrdinalIgnoreCase))
                {
                    DataGridViewCell cell = dtgView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (e.FormattedValue == null || e.FormattedValue.ToString().Trim().Length <= 0) { return; }

                    string sTemp = e.FormattedValue.ToString().Trim().Replace(" ", "");
                    CFilterItem item = (CFilterItem)bindSrc.Current;
                    if (item.DataType.Equals(typeof(float)) || item.DataType.Equals(typeof(double)) || item.DataType.Equals(typeof(decimal)))
                    {
                        sTemp = sTemp.Replace(",", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                            .Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        cell.Value = sTemp;
                    }
                    e.Cancel = !CheckValueType(item.DataType, sTemp);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                // Any failure also cancels, so the cell cannot be left while its check throws.
                e.Cancel = true;
            }
        }

        //Методы валидации проверки значения, на соответствие типу ячейки----
        private bool CheckValueType(Type t, string val)
        {
            // Blank input always passes, which lets a row have no filter.
            if (val.Trim().Length <= 0) { return true; }

            short intTmp1 = 0;
            int intTmp2 = 0;
            long intTmp3 = 0;
            float fTmp1 = 0;
            double fTmp2 = 0;
            decimal fTmp3 = 0m;
            DateTime dt = DateTime.Today;
            bool bSuccess = false;

            string strMessage = "Введені помилкові дані !";

            if (t == typeof(string))
            {
                // For strings, a value passes when CStringChecked.Check returns false.
                bSuccess = !CStringChecked.Check(val);
            }
            else if (t.Equals(typeof(short)))
            {
                bSuccess = short.TryParse(val, out intTmp1);
            }
            else if (t.Equals(typeof(int)))
            {
                bSuccess = int.TryParse(val, out intTmp2);
            }
            else if (t.Equals(typeof(Int64)))
            {
                bSuccess = Int64.TryParse(val, out intTmp3);
            }
            else if (t.Equals(typeof(float)))
            {
                bSuccess = float.TryParse(val, out fTmp1);
            }
            else if (t.Equals(typeof(double)))
            {
                bSuccess = double.TryParse(val, out fTmp2);
            }
            else if (t.Equals(typeof(decimal)))
            {
                bSuccess = decimal.TryParse(val, out fTmp3);
            }
            else if (t.Equals(typeof(DateTime)))
            {
                bSuccess = DateTime.TryParse(val, out dt);
            }
            else if (t.Equals(typeof(bool)))
            {
                bSuccess = Boolean_Parse(val);
            }
            else
            {
                // Types not listed above pass without a check.
                return true;
            }

            // When there is a current row, the error text is set on failure and cleared on
            // success. A message box appears only when the check fails and there is no current
            // row.
            if (!bSuccess || dtgView.CurrentRow != null)
            {
                if (dtgView.CurrentRow != null)
                {
                    dtgView.CurrentRow.ErrorText = bSuccess ? string.Empty : strMessage;
                }
                else
                {
                    MessageBox.Show(this, strMessage);
                }
            }
            return bSuccess;
        }

        #endregion

        #region --- Button OK & Button Cancel ---

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            bool bIsErr = false;
            // Trimming drops any leading or trailing spaces from the joined expression.
            strFilter = GetFilterString(out bIsErr).Trim();
            if (bIsErr)
            {
                // The OK button's own DialogResult would close the dialog. Resetting it to None
                // here keeps the dialog open so the marked row can be corrected.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        /// <summary>
        /// Handling the event, even with an empty body, stops DataGridView from showing its default
        /// data-error dialog.
        /// </summary>
        private void dtgView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

    }
}
