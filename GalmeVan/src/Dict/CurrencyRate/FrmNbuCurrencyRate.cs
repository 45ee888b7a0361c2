using System;
using System.Windows.Forms;
using GalmeVan.DataController;

namespace GalmeVan.Dict.CurrencyRate
{
    /// <summary>
    /// Курси валют НБУ за період.
    /// </summary>
    public partial class FrmNbuCurrencyRate : Form
    {
        public FrmNbuCurrencyRate()
        {
            InitializeComponent();
        }

        private void FrmNbuCurrencyRate_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                // Cleared first so rows from the previous period do not stay; if the call throws,
                // the grid stays empty and the error is shown.
                dsIFuture.CurrencyRates.Clear();
                dsIFuture.CurrencyRates.Merge(CDataController.Instance.SvcClient.GetCurrencyRates(dtpStart.Value.Date, dtpEnd.Value.Date));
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
