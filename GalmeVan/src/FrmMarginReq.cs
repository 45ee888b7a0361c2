using System;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.IFutureData;

namespace GalmeVan
{
    /// <summary>
    /// Маржінальна вимога: the broker's margin requirements, current or on a date.
    /// </summary>
    public partial class FrmMarginReq : Form
    {
        public FrmMarginReq()
        {
            InitializeComponent();
        }

        private void FrmMarginReq_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                // With chkOnDate unchecked the picker's date is ignored and the current
                // requirements are fetched.
                IFutureDataSet.MarginRequirementsExtDataTable tbl = chkOnDate.Checked
                    ? CDataController.Instance.SvcClient.GetMarginRequirementsOnDate(CDataController.ArmID, dtpOnDate.Value.Date)
                    : CDataController.Instance.SvcClient.GetMarginRequirements(CDataController.ArmID);
                // The fetch runs before Clear, so a failed call keeps the rows already shown. A
                // null result leaves the grid empty.
                dsIFuture.MarginRequirementsExt.Clear();
                if (tbl != null)
                    dsIFuture.MarginRequirementsExt.Merge(tbl);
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
