using System;
using System.Data;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.FutureOrders;
using GalmeVan.IFutureData;

namespace GalmeVan.FutureMarket
{
    /// <summary>
    /// Глибина ринку (Level2) одного контракту: заявки на купівлю та продаж.
    /// Подвійний клік по заявці відкриває зустрічну заявку (CFutureOrder.FromMarketDept).
    /// </summary>
    public class FrmMarketDept : UIConfig.Forms.UIForm
    {
        /// <summary>
        /// Not readonly because ContractChanged moves this window to another contract.
        /// </summary>
        private long nContractID;
        private readonly bool bIsExcludeOwnOrders;
        private readonly IFutureDataSet.MarketDeptDataTable tblMarketDept = new IFutureDataSet.MarketDeptDataTable();
        private readonly DataGridView dtgViewDept = new DataGridView();

        public long ContractID
        {
            get { return nContractID; }
        }

        public FrmMarketDept(long nContractID, bool bIsExcludeOwnOrders)
        {
            this.nContractID = nContractID;
            this.bIsExcludeOwnOrders = bIsExcludeOwnOrders;
            ClientSize = new System.Drawing.Size(460, 300);
            dtgViewDept.Dock = DockStyle.Fill;
            dtgViewDept.ReadOnly = true;
            dtgViewDept.AllowUserToAddRows = false;
            dtgViewDept.AllowUserToDeleteRows = false;
            dtgViewDept.RowHeadersVisible = false;
            dtgViewDept.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Set before DataSource, so only the four columns added below are shown.
            dtgViewDept.AutoGenerateColumns = false;
            AddColumn("QtyBid", "К-сть (куп.)");
            AddColumn("PriceBid", "Ціна купівлі");
            AddColumn("PriceAsk", "Ціна продажу");
            AddColumn("QtyAsk", "К-сть (прод.)");
            // Rows with a PriceAsk come first, highest on top. In DataView sorting nulls rank
            // lowest, so rows without one follow, ordered by PriceBid from highest.
            dtgViewDept.DataSource = new DataView(tblMarketDept, "", "PriceAsk DESC, PriceBid DESC", DataViewRowState.CurrentRows);
            dtgViewDept.CellDoubleClick += dtgViewDept_CellDoubleClick;
            Controls.Add(dtgViewDept);
            HelpRequested += (s, e) => CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingLevel2);
            Load += FrmMarketDept_Load;
            FormClosing += FrmMarketDept_FormClosing;
        }

        private void AddColumn(string strProperty, string strHeader)
        {
            int n = dtgViewDept.Columns.Add(strProperty, strHeader);
            dtgViewDept.Columns[n].DataPropertyName = strProperty;
        }

        private void FrmMarketDept_Load(object sender, EventArgs e)
        {
            // Handlers are attached in Load and removed in FormClosing. Removing with a new
            // delegate instance works because delegate equality compares target and method.
            CDataController.Instance.AsyncController.evtHasNewFutureData += new HasNewFutureDataDelegate(UpdatePeriodData);
            CContractRelation.Instance.evtContractChanged += new SelectedContractChangedDelegate(ContractChanged);
            CDataController.Instance.SubscribeForMarketDept(this, nContractID, bIsExcludeOwnOrders);
        }

        private void FrmMarketDept_FormClosing(object sender, FormClosingEventArgs e)
        {
            CDataController.Instance.AsyncController.evtHasNewFutureData -= new HasNewFutureDataDelegate(UpdatePeriodData);
            CContractRelation.Instance.evtContractChanged -= new SelectedContractChangedDelegate(ContractChanged);
            CDataController.Instance.UnsubscribeForMarketDept(this);
        }

        /// <summary>
        /// Вибір іншого контракту у зв'язаному вікні: глибина переходить на новий контракт
        /// </summary>
        private void ContractChanged(int nSource, long nPrevContractID, long nNewContractID)
        {
            // Only the window that showed the previous contract follows the switch, and only when
            // the ID really changes. This test runs before marshalling, so other threads return at
            // once.
            if (nPrevContractID != nContractID || nNewContractID == nContractID)
                return;
            if (InvokeRequired)
            {
                // BeginInvoke does not block the thread raising the event while the UI thread is
                // busy.
                BeginInvoke(new SelectedContractChangedDelegate(ContractChanged), nSource, nPrevContractID, nNewContractID);
                return;
            }
            nContractID = nNewContractID;
            // Same lock as UpdateDept. The old contract's levels are removed before the new
            // subscription delivers data.
            lock (tblMarketDept.Rows.SyncRoot)
                tblMarketDept.Clear();
            // UpdatePeriodData filters on nContractID, so late responses for the old contract are
            // dropped.
            CDataController.Instance.SubscribeForMarketDept(this, nContractID, bIsExcludeOwnOrders);
        }

        public void UpdatePeriodData(DataTransferResponce сSrvResponse)
        {
            // Responses can still arrive after the form is closed. Invoke on a disposed form would
            // throw.
            if (сSrvResponse == null || сSrvResponse.lstMarketDeptDataResponces == null || IsDisposed)
                return;
            foreach (FutureMarketDeptResponce rDept in сSrvResponse.lstMarketDeptDataResponces)
            {
                if (rDept.nContractID != nContractID || rDept.tblMarketDept == null)
                    continue;
                // Invoke is synchronous, so each table is merged before the next response in the
                // list is handled.
                if (InvokeRequired)
                    Invoke(new Action<IFutureDataSet.MarketDeptDataTable>(UpdateDept), rDept.tblMarketDept);
                else
                    UpdateDept(rDept.tblMarketDept);
            }
        }

        private void UpdateDept(IFutureDataSet.MarketDeptDataTable tblNew)
        {
            lock (tblMarketDept.Rows.SyncRoot)
            {
                // Each response replaces the whole book. Without Clear, price levels that
                // disappeared would remain.
                tblMarketDept.Clear();
                tblMarketDept.Merge(tblNew);
            }
        }

        private void dtgViewDept_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column header gives RowIndex -1.
            if (e.RowIndex < 0 || e.RowIndex >= dtgViewDept.Rows.Count)
                return;
            DataRowView drv = dtgViewDept.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv == null)
                return;
            // Рядок продажу (Ask) або купівлі (Bid): заявка з його ціною та кількістю
            bool bIsAsk = !Convert.IsDBNull(drv["IsBuy"]) && !Convert.ToBoolean(drv["IsBuy"]);
            using (FrmFutureOrder frmFutureOrder = new FrmFutureOrder(CFutureOrder.FromMarketDept(drv.Row, bIsAsk)))
                frmFutureOrder.ShowDialog(this);
        }
    }
}
