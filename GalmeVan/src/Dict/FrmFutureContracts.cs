using System;
using System.Data;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.Support;

namespace GalmeVan.Dict
{
    /// <summary>
    /// Довідник "Стандартизовані строкові Контракти": список у MDI (без аргументів) або вибір контракту (з ID).
    /// </summary>
    public class FrmFutureContracts : UIConfig.Forms.UIForm
    {
        private readonly bool bIsDialog;
        private readonly BindingSource bindSrcContracts = new BindingSource();
        private readonly DataGridView dgvContracts = new DataGridView();
        private readonly ToolStrip tsMain = new ToolStrip();

        public long ContractID { get; private set; } = -1;
        public decimal Price { get; private set; }

        /// <summary>
        /// List mode: ContractID stays -1 until a row is chosen.
        /// </summary>
        public FrmFutureContracts() : this(-1, false) { }

        /// <summary>
        /// Dialog mode: the given contract is preselected, and Enter, double-click or Choose closes
        /// it with OK.
        /// </summary>
        public FrmFutureContracts(long nContractID) : this(nContractID, true) { }

        private FrmFutureContracts(long nContractID, bool bDialog)
        {
            bIsDialog = bDialog;
            ContractID = nContractID;
            Text = "Стандартизовані строкові Контракти";
            Width = 760; Height = 420;
            StartPosition = FormStartPosition.CenterParent;

            dgvContracts.Dock = DockStyle.Fill;
            dgvContracts.ReadOnly = true;
            dgvContracts.AllowUserToAddRows = false;
            dgvContracts.AllowUserToDeleteRows = false;
            dgvContracts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvContracts.MultiSelect = false;
            // Only the columns added below are shown; it must be set before DataSource is
            // assigned.
            dgvContracts.AutoGenerateColumns = false;
            AddColumn("ContractCode", "Код");
            AddColumn("ContractName", "Контракт");
            AddColumn("ContractKindName", "Вид");
            AddColumn("BaseAssetName", "Базовий актив");
            AddColumn("OpenPriceCurrent", "Ціна");
            AddColumn("LastTradeDate", "Ост. день торгів");
            // A negative RowIndex is the header row, which does not choose.
            dgvContracts.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && bIsDialog) Choose(); };

            tsMain.Items.Add(new ToolStripButton("Контракт", GalmeVan.Properties.Resources.edit, (s, e) => ShowHtml(false)));
            tsMain.Items.Add(new ToolStripButton("Специфікація", GalmeVan.Properties.Resources.Print_Preview, (s, e) => ShowHtml(true)));
            if (bIsDialog)
            {
                tsMain.Items.Add(new ToolStripSeparator());
                tsMain.Items.Add(new ToolStripButton("Вибрати", GalmeVan.Properties.Resources.OkOper, (s, e) => Choose()));
            }
            Controls.Add(dgvContracts);
            Controls.Add(tsMain);
            // Needed so Enter and Escape reach the form while the grid has focus; Handled keeps
            // the grid from also moving to the next row.
            KeyPreview = true;
            KeyDown += FrmFutureContracts_KeyDown;
            Load += FrmFutureContracts_Load;
        }

        private void AddColumn(string strProperty, string strHeader)
        {
            int n = dgvContracts.Columns.Add(strProperty, strHeader);
            dgvContracts.Columns[n].DataPropertyName = strProperty;
        }

        private void FrmFutureContracts_Load(object sender, EventArgs e)
        {
            try
            {
                bindSrcContracts.DataSource = CGlobals.FutureContracts;
                dgvContracts.DataSource = bindSrcContracts;
                // Find returns -1 for an ID not in the list, including -1 in list mode, and the
                // first row stays current.
                int nPos = bindSrcContracts.Find("ContractID", ContractID);
                if (nPos >= 0)
                    bindSrcContracts.Position = nPos;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FrmFutureContracts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && bIsDialog) { Choose(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape && bIsDialog) { DialogResult = DialogResult.Cancel; }
        }

        private void Choose()
        {
            DataRowView drv = bindSrcContracts.Current as DataRowView;
            // With no current row nothing is chosen and the dialog stays open.
            if (drv == null) return;
            ContractID = Convert.ToInt64(drv["ContractID"]);
            // A missing price is returned as 0.
            Price = Convert.IsDBNull(drv["OpenPriceCurrent"]) ? 0 : Convert.ToDecimal(drv["OpenPriceCurrent"]);
            DialogResult = DialogResult.OK;
        }

        private void ShowHtml(bool bSpecification)
        {
            try
            {
                DataRowView drv = bindSrcContracts.Current as DataRowView;
                if (drv == null) return;
                long nID = Convert.ToInt64(drv["ContractID"]);
                string strHtml = bSpecification ? CDataController.Instance.GetSpecificationHtml(nID) : CDataController.Instance.GetContractHtml(nID);
                FrmPrint frm = new FrmPrint(strHtml);
                frm.Text = (bSpecification ? "Специфікація " : "Контракт ") + drv["ContractCode"];
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
