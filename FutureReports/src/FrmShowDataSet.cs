/*
 * Shows the tables of a DataSet one at a time in a read-only grid: each Next click moves nCounter
 * to the following table, wrapping to the first, and fills the name, row count and index boxes.
 * nCounter starts at -1 so the first click shows table 0; with three tables, clicks show 0, 1, 2,
 * 0.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FutureReports
{
    public partial class FrmShowDataSet : Form
    {
        #region private
        private DataSet ds;
        private int nCounter = -1;
        #endregion

        #region public
        public FrmShowDataSet(DataSet dsShow)
        {
            ds = dsShow;
            InitializeComponent();
            dtgView.DataSource = bindSrc;
        }
        #endregion

        #region private
        private void tsBtnShowNextTable_Click(object sender, EventArgs e)
        {
            if (ds == null)
            {
                return;
            }

            if (ds.Tables.Count <= 0)
            {
                txtTablesCount.Text = "0";
                return;
            }

            if (nCounter < ds.Tables.Count - 1)
            {
                nCounter++;
            }
            else
            {
                nCounter = 0;
            }

            // The box receives the zero-based index, not the table count.
            txtTablesCount.Text = nCounter.ToString();
            txtTableName.Text = ds.Tables[nCounter].TableName;
            txtTableRowsCount.Text = ds.Tables[nCounter].Rows.Count.ToString();
            bindSrc.DataSource = ds.Tables[nCounter];
            bindSrc.ResetBindings(true);
            // Mono's grid does not rebuild its columns on that reset: bind it again.
            dtgView.DataSource = null;
            dtgView.DataSource = bindSrc;
        }
        #endregion
    }
}
