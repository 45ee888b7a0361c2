/*
 * Shows a live market table of futures or options contracts in a virtual-mode grid that is
 * refilled from data pushed by CDataController. The constructor restores window and grid layout
 * and the saved "my instruments" choice; Load reads the saved instrument list from an XML file in
 * the application data folder, adds computed columns and a relation to the data set, then
 * subscribes to the controller's event and requests market data for the selected tab's contract
 * kind. UpdatePeriodData moves each push onto the UI thread, updates the session state, replaces
 * the TradeMarketFull rows and resets the grid's row count, after which CellValueNeeded and
 * CellFormatting render the cells. Order actions (double-click, Ctrl/Shift key combinations,
 * toolbar and context menu) read the current row while holding a lock on
 * TradeMarketFull.Rows.SyncRoot, the same lock the refill takes. Closing unsubscribes from the
 * controller and saves the combo box index.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using System.ServiceModel;

using GalmeVan.Support;
using GalmeVan.DataController;
using GalmeVan.FutureOrders;

using GalmeVan.IFutureData;

using System.IO;

namespace GalmeVan.FutureMarket
{
    public partial class FrmFutureMarket : UIConfig.Forms.UIForm
    {
        /// <summary>
        /// Full path of the instrument XML file; assigned in Load, and btnMyInstruments_Click
        /// rereads the file only when this is non-empty, so it stays null if Load fails before
        /// assigning it.
        /// </summary>
        private string strPath;
        /// <summary>
        /// File name that is combined with the user's application data folder to form strPath.
        /// </summary>
        private string strXmlFile = "MyInstruments.xml";
        private bool bHasChanges = false;
        /// <summary>
        /// Read-only view of bHasChanges for code outside the form.
        /// </summary>
        public bool HasChanges
        {
            get { return bHasChanges; }
        }


        /// <summary>
        /// Anything other than the options tab, including no selected tab, counts as futures; cell
        /// colouring and column visibility both depend on this value.
        /// </summary>
        private ContractKind ContractKindCurrent
        {
            get 
            {
                if(tabCtrlContractKind.SelectedTab != tabPgOption)
                    return ContractKind.Futures;
                return ContractKind.Option;
            }
        }

        /// <summary>
        /// Set by AddServiceColumns; the grid reaches these columns through their names, not
        /// through these fields.
        /// </summary>
        private System.Data.DataColumn dtColOptionType;
        private System.Data.DataColumn dtColContractKind;
        private System.Data.DataColumn dtColContractType;
        /// <summary>
        /// Relation from MyContracts to TradeMarketFull on ContractID, through which market rows
        /// learn whether they are in the user's list.
        /// </summary>
        private System.Data.DataRelation dtRelMyInstruments;

        /// <summary>
        /// Last trade session state received: -1 until the first update, 0 means active. Any
        /// non-zero value makes CellFormatting paint every cell gray.
        /// </summary>
        int nSessionStateCurrent = -1;

        /// <summary>
        /// Arrow images for the IsUp column, loaded in InitDataGrid and handed out by
        /// CellValueNeeded.
        /// </summary>
        private Bitmap imgUp;
        private Bitmap imgDown;

        #region -- Form  -------------------------------------

        /// <summary>
        /// Builds the controls, restores saved layout and selects the instrument filter; data
        /// loading waits for Load.
        /// </summary>
        public FrmFutureMarket()
        {
            // Any failure during construction is reported in a message box, and the form is still
            // created.
            try
            {
                InitializeComponent();
                // window position
                FormStartPosition currFormPosition = this.StartPosition;
                // Manual positioning is set first so a stored location is honoured; when
                // GetFrmConfiguration returns false the designer's start position is restored.
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = currFormPosition;
                // settings data grid
                UIConfig.UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + dtgViewMarket.Name, dtgViewMarket);
                // Links the virtual grid to bindSrcMarket, the filtered view over TradeMarketFull
                // that every handler below indexes by row.
                dtgViewMarket.VirtualBindingSource = bindSrcMarket;

                // A negative saved index falls back to 0 ("all"). Setting the index raises
                // SelectedIndexChanged, so ShowMyInstruments already applies the filter here.
                cmbBxMyInstruments.SelectedIndex = (Properties.Settings.Default.MyInstrumentsIndex < 0) ? 0 : Properties.Settings.Default.MyInstrumentsIndex;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prepares data structures before subscribing, so that the first pushed rows land in a
        /// table that already has its computed columns and relation.
        /// </summary>
        private void FrmFutureMarket_Load(object sender, EventArgs e)
        {
            try
            {
                strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), strXmlFile);
                // strPath is built from a constant file name, so in practice only the file's
                // existence decides whether saved instruments are loaded.
                if (!string.IsNullOrEmpty(strPath) && File.Exists(strPath))
                {
                    dsIFuture.MyContracts.ReadXml(strPath);
                    // Marks the rows read from XML as unchanged so they are not treated as pending
                    // edits.
                    dsIFuture.MyContracts.AcceptChanges();
                }
                // Runs before the subscription so the expression columns and the MyInstruments
                // relation exist when rows are first merged.
                InitDataGrid();
                // subscribe async data event
                CDataController.Instance.AsyncController.evtHasNewFutureData += UpdatePeriodData;
                // The first request uses the tab and checkbox state at load time; later changes
                // resubscribe through their handlers.
                SubscribeForMarketData();
            }
            catch (Exception eW)
            {
                MessageBox.Show(eW.Message);
            }
        }

        private void FrmFutureMarket_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Detached first so later pushes no longer reach this closing form; the controller
                // subscription is dropped by passing the same form reference used when
                // subscribing.
                CDataController.Instance.AsyncController.evtHasNewFutureData -= UpdatePeriodData; // unsubscribe async data event
                CDataController.Instance.UnsubscribeForMarketData(this);

                // The settings file is written only when the selection differs from the stored
                // index.
                if (Properties.Settings.Default.MyInstrumentsIndex != cmbBxMyInstruments.SelectedIndex)
                {
                    Properties.Settings.Default.MyInstrumentsIndex = cmbBxMyInstruments.SelectedIndex;
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception eW)
            {
                MessageBox.Show(eW.Message);
            }
        }

        #endregion
        /// <summary>
        /// Adds string expression columns that turn numeric IDs into display text, plus the
        /// MyInstruments relation. It is called once per form from InitDataGrid; adding a column
        /// whose name is already in the table would throw DuplicateNameException.
        /// </summary>
        private void AddServiceColumns()
        {
            // A null or 0 OptionTypeID gives an empty string, 1 gives 'Пут', and any other value
            // gives 'Кол'; for example, OptionTypeID = 2 yields 'Кол'.
            dtColOptionType = new System.Data.DataColumn("OptionType", typeof(string), "IIF(IsNull(OptionTypeID, 0)=0, '', IIF(OptionTypeID=1, 'Пут', 'Кол'))");
            dsIFuture.TradeMarketFull.Columns.Add(dtColOptionType);

            // A null ContractKindID is treated as 1 (futures). The doubled quote escapes the
            // apostrophe inside the expression's string literal.
            dtColContractKind = new System.Data.DataColumn("ContractKind", typeof(string), "IIF(IsNull(ContractKindID, 1)=1, 'Ф''ючерс', 'Опціон')");
            dsIFuture.TradeMarketFull.Columns.Add(dtColContractKind);

            // A null or 1 ContractTypeID gives 'розрах.', and any other value gives 'постав.'.
            dtColContractType = new System.Data.DataColumn("ContractType", typeof(string), "IIF(IsNull(ContractTypeID, 1)=1, 'розрах.', 'постав.')");
            dsIFuture.TradeMarketFull.Columns.Add(dtColContractType);

            // Checked by name so the relation is added only once per data set. Passing false for
            // createConstraints means market rows may carry ContractIDs that are absent from
            // MyContracts.
            if (!dsIFuture.Relations.Contains("MyInstruments"))
            {
                dtRelMyInstruments = new System.Data.DataRelation("MyInstruments", dsIFuture.MyContracts.Columns["ContractID"], dsIFuture.TradeMarketFull.Columns["ContractID"], false);
                dsIFuture.Relations.Add(dtRelMyInstruments);
                // MyContractID takes the parent's ContractID, so it holds the ID for contracts
                // listed in MyContracts and is null for the rest; ShowMyInstruments filters on
                // this column.
                dsIFuture.TradeMarketFull.Columns["MyContractID"].Expression = "Parent.ContractID";
            }
        }

        /// <summary>
        /// Loads the arrow images, adds the computed columns, then maps each grid column to a
        /// TradeMarketFull column name.
        /// </summary>
        private void InitDataGrid()
        {
            imgUp = Properties.Resources.Previous;
            imgDown = Properties.Resources.First;

            // Runs before the mapping below, so the OptionType, ContractKind and ContractType
            // names already exist in the table.
            AddServiceColumns();

            // These names must match TradeMarketFull columns; the cell handlers below also compare
            // DataPropertyName against them as plain strings.
            dtgColTxtContractCode.DataPropertyName = "ContractCode";
            dtgColTxtQtyBid.DataPropertyName = "QtyBid";
            dtgColTxtPriceBid.DataPropertyName = "PriceBid";
            dtgColTxtQtyAsk.DataPropertyName = "QtyAsk";
            dtgColTxtPriceAsk.DataPropertyName = "PriceAsk";
            dtgColTxtBonusAsk.DataPropertyName = "BonusAsk";
            dtgColTxtBonusBid.DataPropertyName = "BonusBid";
            dtgColTicker.DataPropertyName = "Ticker";
            dtgColTxtCurrencyCode.DataPropertyName = "CurrencyCode";
            dtgColTxtClosePrice.DataPropertyName = "ClosePrice";
            dtgColImgIsUp.DataPropertyName = "IsUp";
            dtgColTxtChangePercent.DataPropertyName = "ChangePercent";
            dtgColTxtPriceChange.DataPropertyName = "PriceChange";
            dtgColTxtLastAgreeQty.DataPropertyName = "LastAgreeQty";
            dtgColTxtOptionType.DataPropertyName = "OptionType";
            dtgColTxtContractKind.DataPropertyName = "ContractKind";
            dtgColTxtContractType.DataPropertyName = "ContractType";
            dtgColTxtContractName.DataPropertyName = "ContractName";
            dtgColTxtCBaseAssetName.DataPropertyName = "BaseAssetName";
            dtgColTxtPriceCur.DataPropertyName = "PriceCur";
        }



        /// <summary>
        /// Colours the order-book cells; formatting runs after the value is supplied, on every
        /// repaint.
        /// </summary>
        private void dgView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // After a refill shrinks the table, the grid can still ask for row indexes that are no
            // longer there; such rows are left unstyled.
            if (bindSrcMarket.Count <= 0 || e.RowIndex >= bindSrcMarket.Count)
                return;
            // While the session is not active (including the initial -1), every cell turns gray
            // and the bid/ask colouring is skipped.
            if (nSessionStateCurrent != 0)
            {
                e.CellStyle.BackColor = Color.Gray;
                return;
            }

            string strColName = (sender as DataGridView).Columns[e.ColumnIndex].DataPropertyName;
            // Futures colour the quantity and price columns, while options colour quantity and
            // bonus columns. ASK is pink and BID is blue, matching the Ctrl+A and Ctrl+B hints in
            // the status bar.
            if (ContractKindCurrent == ContractKind.Futures)
            {
                if (strColName == "QtyAsk" || strColName == "PriceAsk")
                { e.CellStyle.BackColor = Color.LightPink; return; }
                if (strColName == "QtyBid" || strColName == "PriceBid")
                { e.CellStyle.BackColor = Color.LightBlue; return; }
            }
            else
            {
                if (strColName == "QtyAsk" || strColName == "BonusAsk")
                { e.CellStyle.BackColor = Color.LightPink; return; }
                if (strColName == "QtyBid" || strColName == "BonusBid")
                { e.CellStyle.BackColor = Color.LightBlue; return; }
            }
        }

        #region -- Update Data  ------------------------------

        /// <summary>
        /// Returns null for every input; neither parameter is read.
        /// </summary>
        public FutureOrdersResponce GetMarketRequest(DataTransferResponce сSrvResponse, IntPtr pHandle)
        {
            return null;
        }

        public void UpdatePeriodData(DataTransferResponce сSrvResponse)
        {
            // Raised on the controller's thread: the table is refilled on the UI thread, where
            // the grid reads it.
            if (InvokeRequired)
            {
                // BeginInvoke queues the call without blocking the controller thread and re-enters
                // this method on the UI thread.
                BeginInvoke(new HasNewFutureDataDelegate(UpdatePeriodData), сSrvResponse);
                return;
            }
            // A null response is dropped only after marshalling, so this check always runs on the
            // UI thread.
            if (сSrvResponse == null)
                return;

            // The session state is updated before the rows so the repaint triggered below already
            // sees the new state.
            CrossThreadUpdateSessionState(сSrvResponse.nTradeSessionNum, сSrvResponse.dtTradeSessionStart,
                                          сSrvResponse.nTradeSessionState, сSrvResponse.nTradeStepNum);

            // Only the first entry of the response list is used; an empty or missing list leaves
            // both the table and the row count untouched.
            if (сSrvResponse.lstMarketDataResponces != null && сSrvResponse.lstMarketDataResponces.Count > 0)
            {
                int nCount = 0;

                IFutureDataSet.TradeMarketFullDataTable dtFullOrders = сSrvResponse.lstMarketDataResponces[0].tblMarket;
                // The same lock is held by the methods that read the current row, so they never
                // see a half-cleared table.
                lock (dsIFuture.TradeMarketFull.Rows.SyncRoot)
                {
                    if (dtFullOrders != null)
                    {
                        // Rows are replaced rather than updated. An empty incoming table leaves
                        // TradeMarketFull empty, while a null table keeps the old rows but sets
                        // the count to 0.
                        dsIFuture.TradeMarketFull.Clear();
                        if (dtFullOrders.Rows.Count > 0)
                            dsIFuture.TradeMarketFull.Merge(dtFullOrders);
                        // The count comes from the binding source, so the filter applies; for
                        // example, 12 merged rows with 3 of them in "my instruments" and that
                        // filter selected give nCount = 3.
                        nCount = bindSrcMarket.Count;
                    }
                    else
                        nCount = 0;
                }

                // The row count must be set on the UI thread, where this method runs once it has
                // been marshalled above.
                if (dtgViewMarket.InvokeRequired)
                    dtgViewMarket.Invoke((MethodInvoker)delegate()
                    {
                        UpdateDataGrid(nCount);
                    });
                else
                    UpdateDataGrid(nCount);
            }
        }

        delegate void UpdateDataGridDelegate(int nCount);
        /// <summary>
        /// Sets the virtual row count, which must equal bindSrcMarket.Count because every handler
        /// rejects row indexes at or beyond that count, and then redraws the grid.
        /// </summary>
        private void UpdateDataGrid(int nCount)
        {
            dtgViewMarket.RowCount = nCount;
            dtgViewMarket.VirtualInvalidate();
        }

        /// <summary>
        /// Runs UpdateSessionState on the status strip's thread without blocking; when called from
        /// UpdatePeriodData it is already on that thread and calls directly.
        /// </summary>
        private void CrossThreadUpdateSessionState(int nSessionNum, DateTime dtStartSession,
            int nSessionState, long nStepSession)
        {
            if (statusStrip.InvokeRequired)
                statusStrip.BeginInvoke((MethodInvoker)delegate()
                {
                    UpdateSessionState(nSessionNum, dtStartSession, nSessionState, nStepSession);
                });
            else
                UpdateSessionState(nSessionNum, dtStartSession, nSessionState, nStepSession);
        }

        /// <summary>
        /// Acts only on a change of state, so the label text and colour keep their last values
        /// while the state stays the same.
        /// </summary>
        private void UpdateSessionState(int nSessionNum, DateTime dtStartSession, int nSessionState, long nStepSession)
        {
            if (nSessionStateCurrent == nSessionState)
                return;
            if (nSessionStateCurrent != nSessionState)
            {
                // Stores the new state that CellFormatting reads.
                Interlocked.Exchange(ref nSessionStateCurrent, nSessionState);
                // Blinks the state label to signal the change.
                UIConfig.Controls.BlinkToolStripStatusLabelExtension.Blink(tssLblSessionState, 10, 500);

                // A full redraw is needed because the gray-versus-colour rule in CellFormatting
                // depends on the state that just changed.
                if (dtgViewMarket.InvokeRequired)
                    dtgViewMarket.BeginInvoke((MethodInvoker)delegate()
                    {
                        dtgViewMarket.VirtualInvalidate();
                    });
                else
                    dtgViewMarket.VirtualInvalidate();
            }

            string strSessionState = string.Empty;
            // 0 shows as active in navy, a negative state as stopped and a positive one as closed,
            // both in maroon; for example, a state of 2 displays "Закрита".
            if (nSessionState == 0)
            {
                strSessionState = "Активна";
                tssLblSessionState.ForeColor = Color.Navy;
            }
            else
            {
                strSessionState = (nSessionState < 0) ? "Зупинена" : "Закрита";
                tssLblSessionState.ForeColor = Color.Maroon;
            }
            tssLblSessionState.Text = strSessionState;
        }

        #endregion

        #region -- Action  -----------------------------------

        /// <summary>
        /// Opens the column settings under the same key ("FrmFutureMarket.dtgViewMarket") that the
        /// constructor uses to restore them.
        /// </summary>
        private void tsBtnDtgSettungs_Click(object sender, EventArgs e)
        {
            UIConfig.UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + dtgViewMarket.Name, dtgViewMarket, CHelpTopics.ShowHelpDataGridConfig);
        }

        /// <summary>
        /// Supplies the image for the IsUp column on demand; all other columns fall through the
        /// switch untouched.
        /// </summary>
        private void dtgViewMarket_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || bindSrcMarket == null)
                return;
            // Guards against row indexes left over from a larger table after a refill.
            if (bindSrcMarket.Count <= 0 || e.RowIndex >= bindSrcMarket.Count)
                return;
            try
            {
                // Clears any error text left from an earlier failed call for this row.
                dtgViewMarket.Rows[e.RowIndex].ErrorText = string.Empty;
                if (dtgViewMarket.Columns[e.ColumnIndex].DataPropertyName != null &&
                    dtgViewMarket.Columns[e.ColumnIndex].DataPropertyName.Trim().Length > 0)
                {
                    switch (dtgViewMarket.Columns[e.ColumnIndex].DataPropertyName)
                    {
                        #region -- Info --
                        case "IsUp":
                            {
                                DataRowView drw = (DataRowView)bindSrcMarket[e.RowIndex];
                                // A DBNull or false value shows the down arrow, and true shows the
                                // up arrow.
                                bool bVal = !Convert.IsDBNull(drw["IsUp"]) && Convert.ToBoolean(drw["IsUp"]);
                                e.Value = ((bVal) ? imgUp : imgDown);
                                break;
                            }
                        #endregion
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A conversion failure is shown as row error text instead of being thrown out of
                // the paint event.
                dtgViewMarket.Rows[e.RowIndex].ErrorText = ex.Message;
                dtgViewMarket.UpdateRowErrorText(e.RowIndex);
            }
        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and TabIndexChanged. It resubscribes for the new
        /// contract kind, then shows the bonus columns and strike headers for options, or hides
        /// them and shows price headers for futures.
        /// </summary>
        private void tabCtrlContractKind_TabIndexChanged(object sender, EventArgs e)
        {
            SubscribeForMarketData();

            if (ContractKindCurrent == ContractKind.Futures)
            {
                dtgColTxtBonusAsk.Visible = false;
                dtgColTxtBonusBid.Visible = false;

                dtgColTxtPriceBid.HeaderText = "Ціна (BID)";
                dtgColTxtPriceAsk.HeaderText = "Ціна (ASK)";
            }
            else
            {
                dtgColTxtBonusAsk.Visible = true;
                dtgColTxtBonusBid.Visible = true;

                dtgColTxtPriceBid.HeaderText = "Страйк (BID)";
                dtgColTxtPriceAsk.HeaderText = "Страйк (ASK)";
            }
        }

        /// <summary>
        /// Reads the current row for the quick order dialog. The out values start as -20, 0 and
        /// empty; it returns false when there are no rows, no current row, a null or negative
        /// ContractID, or a side that is neither Buy nor Sell.
        /// </summary>
        private bool GetCurrentMarketRow(BuySell whatBuySell, out long nContractID, out long nQuantity, out string strContractCode)
        {
            nContractID = -20;
            nQuantity = 0;
            strContractCode = string.Empty;
            if (bindSrcMarket.Count <= 0)
                return false;

            lock (dsIFuture.TradeMarketFull.Rows.SyncRoot)
            {
                DataRowView drv = dtgViewMarket.DataRowViewCurrent;
                if (drv == null)
                    return false;

                nContractID = (Convert.IsDBNull(drv["ContractID"])) ? -1 : Convert.ToInt64(drv["ContractID"]);
                if (nContractID < 0)
                    return false;

                nQuantity = 0;
                try
                {
                    // The quantity comes from the opposite side of the book: buying takes the ASK
                    // quantity, selling takes the BID quantity. A failed conversion, such as
                    // DBNull, gives 0 but still returns true.
                    if (whatBuySell == BuySell.Buy)
                        nQuantity = Convert.ToInt64(drv["QtyAsk"]);
                    else if (whatBuySell == BuySell.Sell)
                        nQuantity = Convert.ToInt64(drv["QtyBid"]);
                    else
                        return false;
                }
                catch { nQuantity = 0; }
                strContractCode = drv["ContractCode"].ToString();
            }
            return true;
        }

        /// <summary>
        /// Double-clicking an order-book cell opens the quick order dialog: ASK columns buy, BID
        /// columns sell, and any other column does nothing.
        /// </summary>
        private void dtgViewMarket_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex < 0)
                return;

            if (bindSrcMarket.Count <= 0)
                return;
            BuySell whatBuySell = BuySell.Buy;

            string strColName = (sender as DataGridView).Columns[e.ColumnIndex].DataPropertyName;
            if (strColName == "QtyAsk" || strColName == "PriceAsk" || strColName=="BonusAsk")
                whatBuySell = BuySell.Buy;
            else if (strColName == "QtyBid" || strColName == "PriceBid" || strColName == "BonusBid")
                whatBuySell = BuySell.Sell;
            else return;

            long nContractID = -20, nQuantity = 0;
            string strContractCode = string.Empty;
            if (!GetCurrentMarketRow(whatBuySell, out nContractID, out nQuantity, out strContractCode))
                return;

            // Focus returns to the grid after the dialog closes.
            ShowOrderForm(nContractID, strContractCode, nQuantity, whatBuySell);
            (sender as DataGridView).Select();
        }

        /// <summary>
        /// Shows the quick order dialog at the mouse position. On OK with a positive quantity it
        /// builds an order from the market row and sends it to the controller.
        /// </summary>
        private void ShowOrderForm(long nContractID, string strContractCode, long nQuantity, BuySell whatBuySell)
        {
            if (bindSrcMarket.Count <= 0)
                return;
            if (nContractID <= 0)
                return;

            using (QuickOrderDialog frmQuickOrderDialog = new QuickOrderDialog(whatBuySell))
            {
                frmQuickOrderDialog.ContractCode = strContractCode;
                frmQuickOrderDialog.StartPosition = FormStartPosition.Manual;
                frmQuickOrderDialog.Location = MousePosition;
                frmQuickOrderDialog.Quantity = nQuantity;
                if (frmQuickOrderDialog.ShowDialog() == DialogResult.OK)
                {
                    // The quantity the user entered replaces the one read from the row; 0 or less
                    // gets an error message and nothing is sent.
                    if (frmQuickOrderDialog.Quantity > 0)
                    {
                        try
                        {
                            string strError = String.Empty;
                            FutureOrder newFutureOrder = CFutureOrder.FromMarket(nContractID, strContractCode,
                                (whatBuySell == BuySell.Buy) ? true : false, frmQuickOrderDialog.Quantity).GetFutureOrder();
                            // Problems are reported through strError rather than exceptions; a
                            // non-empty string is shown to the user.
                            CDataController.Instance.AddFutureOrder(newFutureOrder, out strError);
                            if (strError.Length > 0)
                            {
                                MessageBox.Show(strError);
                                this.DialogResult = DialogResult.None;
                            }
                        }
                        catch (Exception eA)
                        {
                            MessageBox.Show(eA.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        MessageBox.Show("Невірна кількість Контрактів !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the full order form for the current contract, or with -1 when no row is selected.
        /// </summary>
        private void tsBtnNewOrder_Click(object sender, EventArgs e)
        {
            long nContractID = -1;
            if (bindSrcMarket.Count > 0 && dtgViewMarket.DataRowViewCurrent != null)
            {
                DataRowView drv = dtgViewMarket.DataRowViewCurrent;
                nContractID = (Convert.IsDBNull(drv["ContractID"])) ? -1 : Convert.ToInt64(drv["ContractID"]);
            }
            using (FrmFutureOrder frmFutureOrder = new FrmFutureOrder(nContractID))
            {
                frmFutureOrder.ShowDialog(this);
            }
        }

        private void chkIsExludeOwnOrders_CheckedChanged(object sender, EventArgs e)
        {
            SubscribeForMarketData();
        }

        /// <summary>
        /// Tag "1" on the futures tab and "2" on the options tab give the contract kind ID; a
        /// missing or unparsable tag sends -1. The form itself is the subscriber key that
        /// FormClosing later unsubscribes.
        /// </summary>
        private void SubscribeForMarketData()
        {
            try
            {
                int nContractKindID = -1;
                bool bIsExludeMyOrders = chkIsExludeOwnOrders.Checked;
                if (tabCtrlContractKind.SelectedTab.Tag != null && tabCtrlContractKind.SelectedTab.Tag != null)
                {
                    try { nContractKindID = Convert.ToInt32(tabCtrlContractKind.SelectedTab.Tag); }
                    catch { nContractKindID = -1; }
                }
                CDataController.Instance.SubscribeForMarketData(this, nContractKindID, bIsExludeMyOrders);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Returns false when this form is not an MDI child. Otherwise it searches frmMain's MDI
        /// children for a market depth form with the same ContractID, activates it and, if it is
        /// minimized, restores it to the active child's window state, or to Normal when that child
        /// is minimized too.
        /// </summary>
        public bool IsFrmMarketDeptShow(Form frmMain, long nContractID)
        {
            if (this.MdiParent == null)
                return false;

            foreach (Form childForm in frmMain.MdiChildren)
            {
                if (!childForm.GetType().Equals(typeof(FrmMarketDept)))
                    continue;
                long nFrmContractID = ((FrmMarketDept)childForm).ContractID;
                if (nContractID == nFrmContractID)
                {
                    childForm.Activate();
                    if (childForm.WindowState == FormWindowState.Minimized)
                    {
                        if (frmMain.ActiveMdiChild.WindowState != FormWindowState.Minimized)
                            childForm.WindowState = frmMain.ActiveMdiChild.WindowState;
                        else
                            childForm.WindowState = FormWindowState.Normal;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens at most one market depth window per contract, reusing an existing one when found.
        /// A null ContractID is passed on as -1, and the window title is the contract code.
        /// </summary>
        private void tsBtnMarketDepth_Click(object sender, EventArgs e)
        {
            if (bindSrcMarket.Count <= 0)
                return;
            DataRowView drv = dtgViewMarket.DataRowViewCurrent;
            if (drv == null)
                return;
            long nContractID = (Convert.IsDBNull(drv["ContractID"])) ? -1 : Convert.ToInt64(drv["ContractID"]);

            if (IsFrmMarketDeptShow(this.MdiParent, nContractID))
                return;

            FrmMarketDept frmMarketDept = new FrmMarketDept(nContractID, chkIsExludeOwnOrders.Checked)
            {
                Text = drv["ContractCode"].ToString(),
                MdiParent = this.MdiParent
            };
            frmMarketDept.Show();
        }

        /// <summary>
        /// Returns -1 when there are no rows, no current row or a null ContractID; it reads under
        /// the table lock.
        /// </summary>
        private long GetCurrentContractID()
        {
            lock (dsIFuture.TradeMarketFull.Rows.SyncRoot)
            {
                if (bindSrcMarket.Count <= 0 || dtgViewMarket.DataRowViewCurrent == null)
                    return -1;
                DataRowView drv = dtgViewMarket.DataRowViewCurrent;
                return (Convert.IsDBNull(drv["ContractID"])) ? -1 : Convert.ToInt64(drv["ContractID"]);
            }
        }

        /// <summary>
        /// Shows the contract's HTML in a modal print form; IDs of 0 or less are ignored.
        /// </summary>
        private void tsmiViewContract_Click(object sender, EventArgs e)
        {
            try
            {
                long nContractID = GetCurrentContractID();
                if (nContractID <= 0)
                    return;
                string strHtml = CDataController.Instance.GetContractHtml(nContractID);
                using (GalmeVan.Support.FrmPrint frm = new Support.FrmPrint(strHtml))
                {
                    frm.Text = "Перегляд даних Контракту";
                    frm.ShowDialog(this);
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }

        /// <summary>
        /// Same flow as the contract view, but loads the specification HTML.
        /// </summary>
        private void tsmiViewSpcf_Click(object sender, EventArgs e)
        {
            try
            {
                long nContractID = GetCurrentContractID();
                if (nContractID <= 0)
                    return;
                string strHtml = CDataController.Instance.GetSpecificationHtml(nContractID);
                using (Support.FrmPrint frm = new Support.FrmPrint(strHtml))
                {
                    frm.Text = "Перегляд даних Специфікації";
                    frm.ShowDialog(this);
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }


        /// <summary>
        /// Focuses the grid, then returns the current cell's row if it lies within the binding
        /// source, or -1 otherwise.
        /// </summary>
        private int GetCurrentMarketRowNum()
        {
            if (bindSrcMarket.Count <= 0)
                return -1;
            dtgViewMarket.Select();
            if (dtgViewMarket.CurrentCell == null)
                return -1;
            if (bindSrcMarket.Count == 0)
                return -1;
            if (dtgViewMarket.CurrentCell.RowIndex >= 0 && dtgViewMarket.CurrentCell.RowIndex < bindSrcMarket.Count)
                return dtgViewMarket.CurrentCell.RowIndex;
            return -1;
        }

        /// <summary>
        /// KeyPreview lets the form see these keys before the grid does. F1 opens help even with no
        /// rows. Ctrl is checked before Shift, so Ctrl+Shift+A takes the quick-dialog branch rather
        /// than the cross order form.
        /// </summary>
        private void FrmFutureMarket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingSession);
            }
            else if (bindSrcMarket.Count > 0)
            {
                int nRow = -1; BuySell whatBuySell = BuySell.Buy;

                if (e.Control && e.KeyCode == Keys.A)
                {
                    whatBuySell = BuySell.Buy;
                    nRow = GetCurrentMarketRowNum();
                    if (nRow < 0)
                        return;
                    ShowOrderFormByKeyDown(nRow, whatBuySell);
                }
                else if (e.Control && e.KeyCode == Keys.B)
                {
                    whatBuySell = BuySell.Sell;
                    nRow = GetCurrentMarketRowNum();
                    if (nRow < 0)
                        return;
                    ShowOrderFormByKeyDown(nRow, whatBuySell);
                }
                else if (e.Shift && e.KeyCode == Keys.A)
                {
                    whatBuySell = BuySell.Buy;
                    NewOrderByKeyDown(whatBuySell);
                }
                else if (e.Shift && e.KeyCode == Keys.B)
                {
                    whatBuySell = BuySell.Sell;
                    NewOrderByKeyDown(whatBuySell);
                }
            }
        }

        /// <summary>
        /// Reads the row by index under the lock and builds the order from the market quantity,
        /// then replaces nQty with the quantity from the dialog before sending.
        /// </summary>
        private void ShowOrderFormByKeyDown(int nRow, BuySell whatBuySell)
        {
            if (bindSrcMarket.Count <= 0)
                return;

            int nColumn = 0;
            long nContractID = -1, nQuantity = 0;
            string strContractCode = string.Empty;
            FutureOrder newFutureOrder = null;

            lock(dsIFuture.TradeMarketFull.Rows.SyncRoot)
            {
                DataRowView drv = (DataRowView)bindSrcMarket[nRow];

                nContractID = (Convert.IsDBNull(drv["ContractID"])) ? -1 : Convert.ToInt64(drv["ContractID"]);
                strContractCode = drv["ContractCode"].ToString();
                if (nContractID <= 0)
                    return;

                nQuantity = 0;
                try
                {
                    if (whatBuySell == BuySell.Buy)
                    {
                        nQuantity = Convert.ToInt64(drv["QtyAsk"]);
                        // Looks the column up by its designer name, to get the cell the dialog is
                        // placed over.
                        nColumn = dtgViewMarket.Columns["dtgColTxtQtyAsk"].Index;

                    }
                    else if (whatBuySell == BuySell.Sell)
                    {
                        nQuantity = Convert.ToInt64(drv["QtyBid"]);
                        nColumn = dtgViewMarket.Columns["dtgColTxtQtyBid"].Index;
                    }
                    else
                        return;
                }
                catch { nQuantity = 0; }

                newFutureOrder = CFutureOrder.FromMarket(nContractID, strContractCode,
                    (whatBuySell == BuySell.Buy) ? true : false, nQuantity).GetFutureOrder();
            }
            if (nContractID < 0)
                return;

            // The dialog is anchored on the quantity cell. If that cell is scrolled out of view
            // the rectangle is empty, so the first column is tried next, and if it is still empty
            // the dialog is centred on its parent.
            System.Drawing.Rectangle rectDisplayCell = dtgViewMarket.GetCellDisplayRectangle(nColumn, nRow, true);
            if (rectDisplayCell.IsEmpty)
                rectDisplayCell = dtgViewMarket.GetCellDisplayRectangle(0, nRow, true);

            using (QuickOrderDialog frmQuickOrderDialog = new QuickOrderDialog(whatBuySell))
            {
                frmQuickOrderDialog.ContractCode = strContractCode;

                if (rectDisplayCell.IsEmpty) // resolve the Bug with wrong coords
                    frmQuickOrderDialog.StartPosition = FormStartPosition.CenterParent;
                else
                {
                    frmQuickOrderDialog.StartPosition = FormStartPosition.Manual;
                    frmQuickOrderDialog.Location = dtgViewMarket.PointToScreen(new Point(rectDisplayCell.Left, rectDisplayCell.Top));
                }

                frmQuickOrderDialog.Quantity = nQuantity;
                if (frmQuickOrderDialog.ShowDialog() == DialogResult.OK)
                {
                    if (frmQuickOrderDialog.Quantity > 0)
                    {
                        try
                        {
                            string strError = String.Empty;
                            newFutureOrder.nQty = frmQuickOrderDialog.Quantity;
                            CDataController.Instance.AddFutureOrder(newFutureOrder, out strError);
                            if (strError.Length > 0)
                            {
                                MessageBox.Show(strError);
                                this.DialogResult = DialogResult.None;
                            }
                            // After a send attempt the method returns without reselecting the
                            // grid; cancel and error paths fall through to Select.
                            return;
                        }
                        catch (Exception eA)
                        {
                            MessageBox.Show(eA.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        MessageBox.Show("Невірна кількість Контрактів !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            dtgViewMarket.Select();
        }

        /// <summary>
        /// Shift+A or Shift+B opens the full order form prefilled from the current row and flagged
        /// as a cross close order.
        /// </summary>
        private void NewOrderByKeyDown(BuySell whatBuySell)
        {
            CFutureOrder cFutureOrder = MakeCrossOrder(whatBuySell);
            if (cFutureOrder == null)
                return;

            using (FrmFutureOrder frmFutureOrder = new FrmFutureOrder(cFutureOrder))
            {
                frmFutureOrder.IsCrossCloseOrder = true;
                frmFutureOrder.ShowDialog(this);
            }
        }

        /// <summary>
        /// Builds a normal-type order for the current row with identity fields from settings and
        /// the controller. Side and quantity come from the opposite book side, and the price is 0.
        /// It returns null when there is no current row or the ContractID is 0 or less.
        /// </summary>
        private CFutureOrder MakeCrossOrder(BuySell whatBuySell)
        {
            lock (dsIFuture.TradeMarketFull.Rows.SyncRoot)
            {
                long nContractID = -1;
                if (bindSrcMarket.Count <= 0 || dtgViewMarket.DataRowViewCurrent == null)
                    return null;
                DataRowView drv = dtgViewMarket.DataRowViewCurrent;
                nContractID = (Convert.IsDBNull(drv["ContractID"])) ? -1 : Convert.ToInt64(drv["ContractID"]);
                if (nContractID <= 0)
                    return null;

                CFutureOrder futureOrder = new CFutureOrder();

                futureOrder.Edrpou = Properties.Settings.Default.EDRPOU;
                futureOrder.BrokerID = CDataController.BrokerID;
                futureOrder.ArmID = CDataController.ArmID;
                futureOrder.ContractID = nContractID;

                decimal decPrice = 0.0m;
                bool bIsBuy = false;
                long nQuantity = 0;
                try
                {
                    if (whatBuySell == BuySell.Buy)
                    {
                        // Buying takes the ASK quantity, selling takes the BID quantity; a failed
                        // conversion leaves 0.
                        nQuantity = Convert.ToInt64(drv["QtyAsk"]);
                        bIsBuy = true;
                    }
                    else if (whatBuySell == BuySell.Sell)
                    {
                        nQuantity = Convert.ToInt64(drv["QtyBid"]);
                        bIsBuy = false;
                    }
                    else
                        return null;
                }
                catch { nQuantity = 0; }
                if (!Convert.IsDBNull(drv["ContractKindID"]))
                {
                    int nKindID = Convert.ToInt32(drv["ContractKindID"]);
                }
                futureOrder.OrderTypeID = (int)CFutureOrder.EnmOrderType.Normal;
                futureOrder.IsBuy = bIsBuy;
                futureOrder.Qty = nQuantity;
                futureOrder.Price = decPrice;

                return futureOrder;
            }
        }

        private void tsBtnHelp_Click(object sender, EventArgs e)
        {
            CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingSession);
        }

        #endregion

        /// <summary>
        /// After the instruments dialog reports changes, the list is reloaded from the XML file it
        /// writes, and the filter is reapplied when "my instruments" is selected.
        /// </summary>
        private void btnMyInstruments_Click(object sender, EventArgs e)
        {
            using (FrmMyInstruments frmMyInstruments = new FrmMyInstruments())
            {
                frmMyInstruments.ShowDialog(this);
                if (frmMyInstruments.HasChanges && !string.IsNullOrEmpty(strPath))
                {
                    strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), strXmlFile);
                    if (File.Exists(strPath))
                    {
                        // The table is cleared before reading so instruments removed in the dialog
                        // disappear; MyContractID values follow through the relation.
                        dsIFuture.MyContracts.Clear();
                        dsIFuture.MyContracts.ReadXml(strPath);
                        dsIFuture.MyContracts.AcceptChanges();
                        if (cmbBxMyInstruments.SelectedIndex == 1)
                        {
                            bindSrcMarket.RemoveFilter();
                            ShowMyInstruments();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Index 1 shows only rows whose MyContractID is greater than 0 (null counts as -1, so
        /// unlisted rows are hidden); any other index removes the filter. The grid row count is
        /// then reset to the new visible count under the table lock.
        /// </summary>
        private void ShowMyInstruments()
        {
            lock (dsIFuture.TradeMarketFull.Rows.SyncRoot)
            {
                int nIndex = cmbBxMyInstruments.SelectedIndex;
                if (nIndex == 1)
                    bindSrcMarket.Filter = "IsNull(MyContractID, -1)>0";
                else
                    bindSrcMarket.RemoveFilter();
                if (dtgViewMarket.InvokeRequired)
                    dtgViewMarket.Invoke((MethodInvoker)delegate()
                    {
                        UpdateDataGrid(bindSrcMarket.Count);
                    });
                else
                    UpdateDataGrid(bindSrcMarket.Count);
            }
        }

        /// <summary>
        /// Reapplies the filter each time the selection changes, including when the constructor
        /// sets it.
        /// </summary>
        private void cmbBxMyInstruments_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMyInstruments();
        }

    }
}
