/*
 * Shows a live tape of futures agreements for one chosen contract, or for all of them through an
 * extra row with ContractID -1. The constructor restores saved window and grid settings and binds
 * the contract combo. Load adds a computed Direction column, points the virtual grid at
 * bindSrcAgreeTape and subscribes to tape data and to contract-change broadcasts. Data pushed by
 * CDataController arrives in UpdatePeriodData, is merged into dsIFuture.AgreementsTape on the UI
 * thread, and the grid is resized to the view's row count. Picking another contract clears the
 * table, broadcasts the change and subscribes again; closing the form removes every subscription.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;

using UIConfig;
using UIConfig.Forms;

using GalmeVan.DataController;
using GalmeVan.Dict;
using GalmeVan.IFutureData;
using GalmeVan.Support;

#endregion Using Directives

namespace GalmeVan.FutureMarket
{
    public partial class FrmTapeOfAgreements : UIForm
    {
        #region Private members

        /// <summary>
        /// ID of the last agreement merged so far, taken from the server response; -1 means no
        /// agreements have been received for the current subscription.
        /// </summary>
        private long nLastAgreementID = -1;
        private long nContractID = -1;
        /// <summary>
        /// Contract shown before the latest change, passed in the ContractChanged broadcast so that
        /// other windows showing that contract can follow.
        /// </summary>
        private long nPrevContractID = -1;

        /// <summary>
        /// Был ли загружен объект--форма после старта
        /// </summary>
        private bool bIsFormLoaded = false;

        /// <summary>
        /// One-way link from the ContractID property to cmbContract.SelectedValue. Because its
        /// update mode is Never, choosing in the combo never writes back, so ContractID is set by
        /// hand in bindSrcContracts_PositionChanged.
        /// </summary>
        private Binding bndContracts;

        /// <summary>
        /// Local copy of the contract list: the "all" row first, then the global contracts merged
        /// in, so the combo can offer "all" without changing CGlobals.FutureContracts.
        /// </summary>
        IFutureDataSet.ContractsFullDataTable tblContracts = new IFutureDataSet.ContractsFullDataTable();

        /// <summary>
        /// Computed column added to AgreementsTape in AddServiceColumns.
        /// </summary>
        DataColumn dtColDirection;

        #endregion Private members

        #region Public properties

        public long LastChangeID
        {
            get
            {
                return nLastAgreementID;
            }
            set
            {
                nLastAgreementID = value;
            }
        } // LastChangeID

        public long ContractID
        {
            get
            {
                return nContractID;
            }
            set
            {
                nContractID = value;
            }
        } // ContractID

        #endregion Public properties

        #region Form's service part

        public FrmTapeOfAgreements(long nContractID)
        {
            // Both fields start equal, so the first broadcast reports the starting contract as the
            // previous one.
            nPrevContractID = this.nContractID = nContractID;

            InitializeComponent();
            try
            {
                // Настраиваем внешний вид связанных с формой контролов
                var nWinLoc = StartPosition;
                // Manual placement lets a saved location take effect; if no saved form
                // configuration is found, the designer's start position is put back.
                StartPosition = FormStartPosition.Manual;
                if (!UserConfiguration.Configuration.GetFrmConfiguration(this))
                    StartPosition = nWinLoc;

                // The key is form name plus grid name, the same key tsBtnDtgSettungs_Click uses to
                // save the grid settings.
                UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + dtgViewTape.Name, dtgViewTape);

                // Row -1 with the code and ticker "Всі" stands for "all contracts";
                // ContractChanged and btnLevel2_Click both treat IDs of 0 or less as not a single
                // contract.
                var rNewRow = tblContracts.NewContractsFullRow();

                rNewRow.BeginEdit();
                rNewRow.ContractID = -1;
                rNewRow.ContractCode = "Всі";
                rNewRow.Ticker = "Всі";
                rNewRow.IsStop = false;
                rNewRow.EndEdit();

                tblContracts.AddContractsFullRow(rNewRow);

                // Runs after the "all" row is added, so that row comes first in the combo.
                tblContracts.Merge(CGlobals.FutureContracts);

                bindSrcContracts.DataSource = tblContracts;
                cmbContract.DataSource = bindSrcContracts;
                cmbContract.DisplayMember = "ContractCode";
                cmbContract.ValueMember = "ContractID";
                // Lets a later ReadValue push a changed ContractID into the combo's selection.
                bndContracts = new Binding("SelectedValue", this, "ContractID", false, DataSourceUpdateMode.Never);
                cmbContract.DataBindings.Add(bndContracts);

                // The ticker box follows the current combo row and shows "Всі" for the
                // all-contracts row.
                txtBxTicker.DataBindings.Add("Text", bindSrcContracts, "Ticker", false, DataSourceUpdateMode.Never);

                // Newest agreements first; grid row indexes refer to this sorted view, not to
                // table order.
                bindSrcAgreeTape.Sort = "AgreeDate DESC";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        } // FrmTapeOfAgreements

        private void InitDataGrid()
        {
            // Must run before the DataPropertyName assignments, since dtgColDirection reads the
            // Direction column created here.
            AddServiceColumns();

            // Связываем колонки датагрида с колонками набора данных
            dtgColAgreeDate.DataPropertyName = "AgreeDate";
            dtgColAgreementID.DataPropertyName = "AgreementID";
            dtgColContractID.DataPropertyName = "ContractID";
            dtgColTicker.DataPropertyName = "Ticker";
            dtgColContractCode.DataPropertyName = "ContractCode";
            dtgColQty.DataPropertyName = "Qty";
            dtgColPrice.DataPropertyName = "Price";
            dtgColAgreeSum.DataPropertyName = "AgreeSum";
            dtgColIsBuy.DataPropertyName = "IsBuy";
            dtgColDirection.DataPropertyName = "Direction";

            // Данные в датагрид поступают из сборки обмена
            dtgViewTape.VirtualBindingSource = bindSrcAgreeTape;
        } // InitDataGrid

        private void AddServiceColumns()
        {
            // A null IsBuy counts as true, so rows without a side read 'Купівля'; the cell
            // colouring in dtgViewTape_CellFormatting leaves those rows uncoloured.
            dtColDirection = new DataColumn("Direction", typeof(System.String), "IIF(IsNull(IsBuy, true), 'Купівля', 'Продаж')"); // calc column
            dsIFuture.AgreementsTape.Columns.Add(dtColDirection);
        } // AddServiceColumns


        private void FrmTapeOfAgreements_Load(object sender, EventArgs e)
        {
            try
            {
                // Инициализируем представление (пока пустое)
                InitDataGrid();

                // Подписка на данные
                CDataController.Instance.AsyncController.evtHasNewFutureData += new HasNewFutureDataDelegate(UpdatePeriodData);
                // The subscription starts from nLastAgreementID, which is -1 on first load.
                CDataController.Instance.SubscribeForFutureAgreementsTape(this, nContractID, nLastAgreementID);
                // Set last, so bindSrcContracts_PositionChanged ignores the position changes
                // caused by data binding while the form is still loading.
                CContractRelation.Instance.evtContractChanged += new SelectedContractChangedDelegate(ContractChanged);
                bIsFormLoaded = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        } // FrmTapeOfAgreements_Load

        private void FrmTapeOfAgreements_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate with the same target and method is equal to the one added in Load, so
            // this removes it.
            CDataController.Instance.AsyncController.evtHasNewFutureData -= new HasNewFutureDataDelegate(UpdatePeriodData);
            CContractRelation.Instance.evtContractChanged -= new SelectedContractChangedDelegate(ContractChanged);
            CDataController.Instance.UnsubscribeFutureAgreementsTape(this);
        }

        #endregion Form's service part

        private void bindSrcContracts_PositionChanged(object sender, System.EventArgs e)
        {
            // Position changes raised while the combo is being bound during construction are
            // ignored.
            if (!bIsFormLoaded) return;

            if (bindSrcContracts.Count <= 0 ||
                cmbContract.SelectedValue == null) return;

            // Needed because bndContracts never writes the combo value back to ContractID.
            ContractID = Convert.ToInt64(cmbContract.SelectedValue);

            Text = String.IsNullOrEmpty(cmbContract.Text) ? "Стрічка торгів" : string.Format("Стрічка торгів: {0}", cmbContract.Text);

            // Same lock as UpdatePeriodData, which runs on the UI thread too. Grid row count drops
            // to 0 before the table is cleared so the virtual grid never asks for rows that are
            // gone; nLastAgreementID returns to -1 so the new subscription starts from the
            // beginning.
            lock (this.dsIFuture.AgreementsTape.Rows.SyncRoot)
            {
                nLastAgreementID = -1;
                UpdateDataGrid(0);
                this.dsIFuture.AgreementsTape.Clear();
            }
            // Passes this window's handle so its own ContractChanged ignores the broadcast.
            CContractRelation.Instance.ContractChanged((int)Handle, nPrevContractID, ContractID);

            // Kept for the next broadcast and for btnContractSelect_Click.
            nPrevContractID = ContractID;

            // Новый контракт --> новая подписка на данные 
            CDataController.Instance.SubscribeForFutureAgreementsTape(this, nContractID, nLastAgreementID);
        } // bindSrcContracts_PositionChanged

        private delegate void UpdateDataGridDelegate(int nCount);
        /// <summary>
        /// Handles every future-data push from the controller; only tape responses for the contract
        /// now shown are applied, and other contracts' entries are skipped.
        /// </summary>
        public void UpdatePeriodData(DataTransferResponce сSrvResponse)
        {
            // Raised on the controller's thread: the table is merged on the UI thread, where the
            // grid reads it.
            if (InvokeRequired)
            {
                BeginInvoke(new HasNewFutureDataDelegate(UpdatePeriodData), сSrvResponse);
                return;
            }
            // Responses with no tape list, or an empty one, leave the grid unchanged.
            if (сSrvResponse == null) return;
            if (сSrvResponse.lstAgreementsTapeResponse == null || 
                сSrvResponse.lstAgreementsTapeResponse.Count <= 0) return;
            int nRowsCount = 0;
            foreach (FutureAgreementsTapeResponce rAgreementsTapeResponce in сSrvResponse.lstAgreementsTapeResponse)
            {
                if (rAgreementsTapeResponce.nContractID == nContractID)
                {
                    lock (this.dsIFuture.AgreementsTape.Rows.SyncRoot)
                    {
                        if (rAgreementsTapeResponce.tblAgreementsTape != null)
                        {
                            if (rAgreementsTapeResponce.tblAgreementsTape.Rows.Count > 0)
                            {
                                // Updated only when rows arrived, so an empty response keeps the
                                // last known ID.
                                nLastAgreementID = rAgreementsTapeResponce.nLastAgreementID;
                                dsIFuture.AgreementsTape.Merge(rAgreementsTapeResponce.tblAgreementsTape);
                            }
                    // The count comes from the sorted view after the merge, which is the number of
                    // rows the virtual grid may request.
                    nRowsCount = bindSrcAgreeTape.Count;
                        }
                        else
                            nRowsCount = 0;


                    }

                    if (dtgViewTape.InvokeRequired)
                    {
                        dtgViewTape.Invoke(new UpdateDataGridDelegate(UpdateDataGrid), nRowsCount);
                    }
                    else
                    {
                        UpdateDataGrid(nRowsCount);
                   }
                }
            }
        } // UpdatePeriodData

        /// <summary>
        /// Sets how many rows the virtual grid shows, then has it redraw from bindSrcAgreeTape; a
        /// count of 0 empties it.
        /// </summary>
        private void UpdateDataGrid(int nCount)
        {
            dtgViewTape.RowCount = nCount;
            dtgViewTape.VirtualInvalidate();
        } // UpdateDataGrid

        private void btnContractSelect_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView rCurrentRow = bindSrcContracts.Current as DataRowView;
                if (rCurrentRow == null) return;

                // The dialog opens on the current combo row's contract, or -1 when that row has no
                // ID.
                using (FrmFutureContracts frmContractsDlg = new FrmFutureContracts(Convert.IsDBNull(rCurrentRow["ContractID"]) ? -1 : Convert.ToInt32(rCurrentRow["ContractID"])))
                {
                    if (frmContractsDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        nPrevContractID = ContractID;
                        ContractID = frmContractsDlg.ContractID;
                        // Pushes the chosen ID into the combo; if the selection moves,
                        // bindSrcContracts_PositionChanged clears the tape, broadcasts and
                        // subscribes again.
                        bndContracts.ReadValue();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        } // btnContractSelect_Click

        /// <summary>
        /// Colours the Direction cell light blue for a buy and light pink for a sell. The bounds
        /// check guards against the grid's RowCount briefly differing from the view's count, for
        /// example while rows are being cleared.
        /// </summary>
        private void dtgViewTape_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Check for the row's validity 
            if (e.RowIndex < 0 ||
                bindSrcAgreeTape.Count <= 0 ||
                e.RowIndex >= bindSrcAgreeTape.Count) return;

            DataRowView dRow = bindSrcAgreeTape[e.RowIndex] as DataRowView;
            if (dRow == null) return;

            // Picks the column by its data property, so the check still works after columns are
            // reordered through the grid settings.
            string strColName = (sender as DataGridView).Columns[e.ColumnIndex].DataPropertyName;
            if (strColName == "Direction" && !Convert.IsDBNull(dRow["IsBuy"]))
            {
                if (Convert.ToBoolean(dRow["IsBuy"]))
                    e.CellStyle.BackColor = System.Drawing.Color.LightBlue;
                else
                    e.CellStyle.BackColor = System.Drawing.Color.LightPink;
            }

        } // dtgViewTape_CellFormatting

        private void tsBtnDtgSettungs_Click(object sender, EventArgs e)
        {
            UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + dtgViewTape.Name, dtgViewTape, CHelpTopics.ShowHelpDataGridConfig);
        } // tsBtnDtgSettungs_Click

        public void ContractChanged(int nSource, long nPrevContractID, long nNewContractID)
        {
            // Ignores the broadcast this window sent itself from bindSrcContracts_PositionChanged.
            if (nSource == (int)Handle) return;

            // Only a window showing a single contract that equals the sender's previous contract
            // follows the change; "all" windows (ID -1) keep their view.
            if (nContractID <= 0 || nContractID != nPrevContractID) return;

            ContractID = nNewContractID;

            // Moves the combo to the new contract, which leads to a fresh subscription the same
            // way as btnContractSelect_Click.
            bndContracts.ReadValue();
        } // ContractChanged

        /// <summary>
        /// Ищет окно "Глубина детальная"
        /// </summary>
        /// <param name="frmMain"></param>
        /// <returns></returns>
        public bool IsFrmMarketDeptShow(Form frmMain, long nContractID)
        {
            // Returns false at once when this form is not an MDI child; otherwise frmMain's
            // children are searched for a depth window with the same contract.
            if (MdiParent == null) return false;
            foreach (Form item in frmMain.MdiChildren)
            {
                if (item.GetType().Equals(typeof(FrmMarketDept)))
                {
                    long nCurrentContractID = ((FrmMarketDept)item).ContractID;
                    if (nContractID == nCurrentContractID)
                    {
                        item.Activate();
                        // A minimized match takes the active child's window state, or Normal when
                        // that child is minimized too.
                        if (item.WindowState == FormWindowState.Minimized)
                        {
                            if (frmMain.ActiveMdiChild.WindowState != FormWindowState.Minimized)
                                item.WindowState = frmMain.ActiveMdiChild.WindowState;
                            else
                                item.WindowState = FormWindowState.Normal;

                        }
                        return true;
                    }
                }
            }
            return false;
        }


        private void btnLevel2_Click(object sender, EventArgs e)
        {
            if (MdiParent == null) return;
            if (bindSrcContracts.Count <= 0) return;
            // Market depth needs a single contract, so the "all" row (ID -1) opens nothing; an
            // existing window for the contract is reused rather than opening a second one.
            if (nContractID <= 0) return;

            if (!IsFrmMarketDeptShow(MdiParent, nContractID))
            {
                (new FrmMarketDept(nContractID, false){ MdiParent = MdiParent }).Show();
            }
        }
    }
}
