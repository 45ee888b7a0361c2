using System;
using System.Windows.Forms;
using GalmeVan.DataController;

namespace GalmeVan
{
    /// <summary>
    /// Котирування: the last quotes of each contract on a date.
    /// </summary>
    public partial class FrmContractQuotes : Form
    {
        public FrmContractQuotes()
        {
            InitializeComponent();
        }

        private void FrmContractQuotes_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                // Cleared first because Merge only adds or updates rows. Without it, quotes from
                // the previously chosen date would stay in the grid.
                dsIFuture.fnGetLastContractsQuotesForAlbeZo.Clear();
                // Only the date part of the picker is sent, so the time of day never changes the
                // result.
                dsIFuture.fnGetLastContractsQuotesForAlbeZo.Merge(CDataController.Instance.SvcClient.GetLastContractsQuotes(dtpOnDate.Value.Date));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
