/*
 * Shows the user's own futures orders in a virtual-mode grid that reads the OrdersFull table
 * through bindSrcOrders. Load adds computed text columns, maps grid columns to table columns and
 * subscribes to the controller's new-data event; FormClosing undoes both subscriptions.
 * UpdatePeriodData runs on the UI thread, clears the table when the trading session changes and
 * merges decoded change tables into it. The state checkboxes rebuild the binding-source filter,
 * and the toolbar and context-menu actions open FrmFutureOrder dialogs or send a removal through
 * CDataController. Because the grid is virtual, every change to bindSrcOrders.Count must be
 * followed by UpdateDataGrid so that RowCount matches.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GalmeVan.DataController;

namespace GalmeVan.FutureOrders
{
  public partial class FrmFutureOrders : UIConfig.Forms.UIForm
  {
    /// <summary>
    /// Computed expression columns created by AddServiceColumns; the grid finds them by their
    /// column names, not through these fields.
    /// </summary>
    private DataColumn                      dtColDirection         = null;
    private DataColumn                      dtColOrderType         = null;
    private DataColumn                      dtColOptionType        = null;
    private DataColumn                      dtColContractKind      = null;
    private DataColumn                      dtColContractType      = null;
    /// <summary>
    /// Both start at -1, so the first response whose session number differs from -1 clears the
    /// table and records its session number and state.
    /// </summary>
    private long                            nSessionStateCurrent   = -1;
    private long                            nSessionNumCurrent     = -1;
    private delegate void ShowMessageDelegate(string strMessage);

    /// <summary>
    /// Restores the saved window position and grid layout, then attaches the grid to the binding
    /// source; any error is shown and the form is still created.
    /// </summary>
    public FrmFutureOrders()
    {
      try
      {
        InitializeComponent();

        System.Windows.Forms.FormStartPosition frmStartPosition = this.StartPosition;
        // StartPosition is set to Manual so a restored location takes effect; when no saved
        // configuration is applied, the designer's start position is put back.
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
        {
          this.StartPosition = frmStartPosition;
        }

        // The key is the form name plus the grid name, the same key tsBtnDtgSettungs_Click saves
        // under.
        UIConfig.UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + dtgViewOrders.Name, dtgViewOrders);

        // Newest orders first.
        bindSrcOrders.Sort = "CreateDate DESC";

        dtgViewOrders.VirtualBindingSource = bindSrcOrders;
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    private void FrmFutureOrders_Load(object sender, System.EventArgs e)
    {
      try
      {
        // The computed columns and mappings are set up before subscribing, so they are in place by
        // the time the first update is handled.
        InitDataGrid();

        CDataController.Instance.AsyncController.evtHasNewFutureData += UpdatePeriodData;

        // The window handle, cast to long, identifies this subscriber; FormClosing passes the same
        // value to unsubscribe.
        CDataController.Instance.SubscribeForDataChanges((long)this.Handle, -1, 1);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    private void FrmFutureOrders_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        CDataController.Instance.AsyncController.evtHasNewFutureData -= UpdatePeriodData;

        CDataController.Instance.UnsubscribeForDataChanges((long)this.Handle, 1);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Called from any thread; off the UI thread, BeginInvoke queues the update and returns at
    /// once, so the label may change later.
    /// </summary>
    private void ShowMessage(string strMessage)
    {
      if (lblMessage.InvokeRequired)
      {
        lblMessage.BeginInvoke(new ShowMessageDelegate(ShowMsg), new object[] { strMessage });
      }
      else
      {
        ShowMsg(strMessage);
      }
    }

    /// <summary>
    /// A non-empty message shows the label with that text; an empty one clears and hides it.
    /// </summary>
    private void ShowMsg(string strMessage)
    {
      if (strMessage.Length > 0)
      {
        if (!lblMessage.Visible)
        {
          lblMessage.Visible = true;
        }
        lblMessage.Text = strMessage;
      }
      else
      {
        if (strMessage.Length <= 0 && lblMessage.Visible)
        {
          lblMessage.Text = string.Empty;
          lblMessage.Visible = false;
        }
      }
    }

    /// <summary>
    /// Adds read-only text columns derived from ID fields. IsNull supplies a default for a missing
    /// value: IsBuy null or true gives 'Купівля' and false gives 'Продаж'; OrderTypeID null or 1
    /// gives 'MKT', any other value 'LMT'; OptionTypeID null or 0 gives an empty string, 1 gives
    /// 'Пут', anything else 'Кол'. The doubled apostrophe escapes a quote inside an expression
    /// literal. Adding a column name that already exists throws, so this must run once per form.
    /// </summary>
    private void AddServiceColumns()
    {
      dtColDirection = new DataColumn("Direction", typeof(string), "IIF(IsNull(IsBuy, true), 'Купівля', 'Продаж')");
      dsIFuture.OrdersFull.Columns.Add(dtColDirection);

      dtColOrderType = new System.Data.DataColumn("OrderType", typeof(string), "IIF(IsNull(OrderTypeID, 1)=1, 'MKT', 'LMT')");
      dsIFuture.OrdersFull.Columns.Add(dtColOrderType);

      dtColOptionType = new System.Data.DataColumn("OptionType", typeof(string), "IIF(IsNull(OptionTypeID, 0)=0, '', IIF(OptionTypeID=1, 'Пут', 'Кол'))");
      dsIFuture.OrdersFull.Columns.Add(dtColOptionType);

      dtColContractKind = new System.Data.DataColumn("ContractKind", typeof(string), "IIF(IsNull(ContractKindID, 1)=1, 'Ф''ючерс', 'Опціон')");
      dsIFuture.OrdersFull.Columns.Add(dtColContractKind);

      dtColContractType = new System.Data.DataColumn("ContractType", typeof(string), "IIF(IsNull(ContractTypeID, 1)=1, 'розрах.', 'постав.')");
      dsIFuture.OrdersFull.Columns.Add(dtColContractType);
    }

    /// <summary>
    /// Binds each grid column to a table column by name, including the computed Direction,
    /// OrderType, ContractKind and ContractType.
    /// </summary>
    private void InitDataGrid()
    {
      AddServiceColumns();

      dtgColOrderID.DataPropertyName = "OrderID";
      dtgColDirection.DataPropertyName = "Direction";
      dtgColTxtOrderTypeID.DataPropertyName = "OrderType";
      dtgColTicker.DataPropertyName = "Ticker";
      dtgColTxtContractCode.DataPropertyName = "ContractCode";
      dtgColTxtQty.DataPropertyName = "Qty";
      dtgColTxtQtyRest.DataPropertyName = "QtyRest";
      dtgColTxtPrice.DataPropertyName = "Price";
      dtgColChkIsFromClient.DataPropertyName = "IsFromClient";
      dtgColTxtClientCode.DataPropertyName = "ClientCode";
      dtgColTxtClientOrderNum.DataPropertyName = "ClientOrderNum";
      dtgColTxtBonus.DataPropertyName = "Bonus";
      dtgColChkIsAllowPartExec.DataPropertyName = "IsAllowPartExec";
      dtgColTxtTermStartDate.DataPropertyName = "TermStartDate";
      dtgColTxtTermEndDate.DataPropertyName = "TermEndDate";
      dtgColTxtIsComplete.DataPropertyName = "IsComplete";
      dtgColTxtIsRemoval.DataPropertyName = "IsRemoval";
      dtgColTxtIsRejected.DataPropertyName = "IsRejected";
      dtgColTxtDescription.DataPropertyName = "Description";
      dtgColTxtCreateDate.DataPropertyName = "CreateDate";
      dtgColTxtContractKind.DataPropertyName = "ContractKind";
      dtgColTxtContractType.DataPropertyName = "ContractType";
    }

    /// <summary>
    /// Rebuilds the filter from the four state checkboxes. With all four checked, the filter is
    /// removed. With none checked, only rows with a negative OrderID pass. Otherwise the checked
    /// conditions are joined with "or". For example, Complete plus Active gives "IsComplete is not
    /// null or (IsRemoval is null and IsComplete is null and IsRejected is null)". A bad filter is
    /// reported and the filter is removed.
    /// </summary>
    private void ApplyFilter()
    {
      int nCount;
      try
      {
        if (chkIsActive.Checked && chkIsComplete.Checked && chkIsRemoved.Checked && chkIsRejected.Checked)
        {
          bindSrcOrders.RemoveFilter();
        }
        else 
        {
          if(!chkIsActive.Checked && !chkIsComplete.Checked && !chkIsRemoved.Checked && !chkIsRejected.Checked)
          {
            bindSrcOrders.Filter = "OrderID<0";
          }
          else
          {
            StringBuilder strFilter = new StringBuilder(@"");
            if (chkIsComplete.Checked)
            {
              strFilter.Append(@"IsComplete is not null");
            }

            if (chkIsRemoved.Checked)
            {
              if (strFilter.Length > 0) strFilter.Append(" or ");
              strFilter.Append(@"IsRemoval is not null");
            }

            if (chkIsRejected.Checked)
            {
              if (strFilter.Length > 0) strFilter.Append(" or ");
              strFilter.Append(@"IsRejected is not null");
            }

            if (chkIsActive.Checked)
            {
              if (strFilter.Length > 0) strFilter.Append(" or ");
              strFilter.Append(@"(IsRemoval is null and IsComplete is null and IsRejected is null)");
            }

            bindSrcOrders.Filter = strFilter.ToString();
          }
        }
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message);
        bindSrcOrders.RemoveFilter();
      }

      // The virtual grid does not follow the filtered count by itself, so RowCount is reset here
      // on the UI thread.
      nCount = bindSrcOrders.Count;
      if (dtgViewOrders.InvokeRequired)
      {
        dtgViewOrders.Invoke(new UpdateDataGridDelegate(UpdateDataGrid), new object[] { nCount });
      }
      else
      {
        UpdateDataGrid(nCount);
      }
    }

    private void chkOrderState_CheckedChanged(object sender, EventArgs e)
    {
      ApplyFilter();
    }

    /// <summary>
    /// Colors cells by order state to match the checkbox colors in the filter panel. The checks run
    /// in order and a later one overrides an earlier one: a row that has both IsRemoval and
    /// IsRejected set turns LightGreen. The OrderType and Direction cells then override the row
    /// color.
    /// </summary>
    private void dtgViewOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      // RowCount is set separately from bindSrcOrders.Count, so the index is checked against the
      // binding source before that row is read.
      if (e.RowIndex < 0 || bindSrcOrders.Count <= 0 || e.RowIndex >= bindSrcOrders.Count) return;
      DataRowView drv = (DataRowView)bindSrcOrders[e.RowIndex];
      if (drv == null) return;

      if (!Convert.IsDBNull(drv["IsRemoval"]))
      {
        e.CellStyle.BackColor = Color.LightSalmon;
      }

      if (!Convert.IsDBNull(drv["IsComplete"]))
      {
        e.CellStyle.BackColor = Color.Yellow;
      }

      if (!Convert.IsDBNull(drv["IsRejected"]))
      {
        e.CellStyle.BackColor = Color.LightGreen;
      }

      string strColumnProperty = (sender as DataGridView).Columns[e.ColumnIndex].DataPropertyName;
      switch (strColumnProperty)
      {
        case "OrderType":
          // A null OrderTypeID is treated as 1 (MKT), matching the computed OrderType column, and
          // gets LightCoral.
          if ((Convert.IsDBNull(drv["OrderTypeID"]) ? 1 : Convert.ToInt32(drv["OrderTypeID"])) == 1)
          {
            e.CellStyle.BackColor = Color.LightCoral;
          }
          else
          {
            e.CellStyle.BackColor = Color.LightCyan;
          }
          break;
        
        case "Direction":
          // A null IsBuy leaves the row's state color, although the Direction text shows 'Купівля'
          // for it.
          if (!Convert.IsDBNull(drv["IsBuy"]))
          {
            if (Convert.ToBoolean(drv["IsBuy"]))
            {
              e.CellStyle.BackColor = Color.LightBlue;
            }
            else
            {
              e.CellStyle.BackColor = Color.LightPink;
            }
          }          
          break;
      }
    }

    /// <summary>
    /// Builds an order object from the grid's current row and shows it in a modal dialog, which is
    /// disposed when it closes. With no rows or no current row, nothing happens.
    /// </summary>
    private void ShowOrder()
    {
      try
      {
        if (bindSrcOrders == null || bindSrcOrders.Count <= 0) return;

        System.Data.DataRowView drv = dtgViewOrders.DataRowViewCurrent;
        if (drv == null) return;

        CFutureOrder cFutureOrder = CFutureOrder.FromDataRow(drv.Row);

        using (FrmFutureOrder frm = new FrmFutureOrder(cFutureOrder))
        {
          frm.ShowDialog(this);
        }
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    private void tsBtnOrderView_Click(object sender, EventArgs e)
    {
      ShowOrder();
    }

    private void dtgViewOrders_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // A header double-click has a RowIndex of -1 and is ignored.
      if (e.RowIndex >= 0) ShowOrder();
    }

    /// <summary>
    /// Refuses orders that CFutureOrderRemove.IsOrderProcessed reports as processed. Otherwise it
    /// asks for confirmation and sends the removal; on failure, the controller's message is shown.
    /// </summary>
    private void tsBtnRemoveOrder_Click(object sender, EventArgs e)
    {
      try
      {
        if (bindSrcOrders == null || bindSrcOrders.Count <= 0) return;

        System.Data.DataRowView drv = dtgViewOrders.DataRowViewCurrent;
        if (drv == null || CFutureOrderRemove.IsOrderProcessed(drv))
        {
          MessageBox.Show(this, "Операція неможлива.");
          return;
        }

        FutureOrderRemove cFutureOrderRemove = CFutureOrderRemove.FromDataRow(drv.Row);
        if (cFutureOrderRemove == null) return;

        if (MessageBox.Show(this, "Ви дійсно бажаєти зняти заявку ?", "Зняти заявку", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

        string strMessage = String.Empty;
        if (!CDataController.Instance.RemoveFutureOrder(cFutureOrderRemove, out strMessage))
        {
          MessageBox.Show(strMessage);
        }
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Returns the first response for the given recipient code, or null when the list is null,
    /// empty or has no match, since List.Find returns null for reference types.
    /// </summary>
    public FutureOrdersResponce GetFutureOrdersRequest(DataTransferResponce сSrvResponse, int nRecipientCode)
    {
      if (сSrvResponse.lstFutureOrdersResponces == null || сSrvResponse.lstFutureOrdersResponces.Count <= 0) return null;

      return сSrvResponse.lstFutureOrdersResponces.Find(c => c.nRecipientCode == nRecipientCode);
    }

    public void UpdatePeriodData(DataTransferResponce сSrvResponse)
    {
      // Raised on the controller's thread: the table is cleared and merged on the UI thread,
      // where the grid and the order buttons read it.
      if (InvokeRequired)
      {
        BeginInvoke(new HasNewFutureDataDelegate(UpdatePeriodData), сSrvResponse);
        return;
      }
      // Clears any previous error before a new response is handled.
      ShowMessage(string.Empty);

      if (сSrvResponse == null) return;

      // When the session number changes, the table is emptied and both the number and the state
      // are taken from the response. The state check below then sees no difference and does not
      // clear a second time.
      if (nSessionNumCurrent != сSrvResponse.nTradeSessionNum)
      {
        dsIFuture.OrdersFull.Clear();
        Interlocked.Exchange(ref nSessionNumCurrent, сSrvResponse.nTradeSessionNum);
        Interlocked.Exchange(ref nSessionStateCurrent, сSrvResponse.nTradeSessionState);
      }

      // In the same session, a state change clears the table only when the new state is positive.
      // For example, session 5 moving from state 0 to state 2 clears the table, while moving from
      // 2 back to 0 only records the new state.
      if (nSessionStateCurrent != сSrvResponse.nTradeSessionState)
      {
        Interlocked.Exchange(ref nSessionStateCurrent, сSrvResponse.nTradeSessionState);
        if (сSrvResponse.nTradeSessionState > 0)
        {
          dsIFuture.OrdersFull.Clear();
        }
      }

      if (сSrvResponse.lstGateDataResponse == null || сSrvResponse.lstGateDataResponse.Count <= 0) return;
      try
      {
        foreach (GateDataResponse gateData in сSrvResponse.lstGateDataResponse)
        {
          // Only successful entries with message number 1 and a payload are decoded; others are
          // skipped.
          if (!gateData.bIsSuccess || gateData.ExchMessageNumber != 1 || gateData.EncryptedData == null) continue;

          DataTable dtChanges = CDataController.Instance.GetFutureDataChangesTable(gateData.EncryptedData);

          if(dtChanges != null && dtChanges.Rows.Count > 0)
          {
            // The lock on the rows' SyncRoot serializes the merge with any other code that locks
            // the same object.
            lock (dsIFuture.OrdersFull.Rows.SyncRoot)
            {
              dsIFuture.OrdersFull.Merge(dtChanges);
            }
          }

          // The grid is in virtual mode, so its RowCount has to follow bindSrcOrders.Count after
          // every merge, on the UI thread.
          int nCount = bindSrcOrders.Count;
          if (dtgViewOrders.InvokeRequired)
          {
            dtgViewOrders.Invoke(new UpdateDataGridDelegate(UpdateDataGrid), new object[] { nCount });
          }
          else
          {
            UpdateDataGrid(nCount);
          }
        }
      }
      catch (System.Exception ex)
      {
        ShowMessage(ex.Message);
      }
    }

    private delegate void UpdateDataGridDelegate(int nCount);

    /// <summary>
    /// Must run on the UI thread: it sets the virtual row count and invalidates the grid so that
    /// visible cells are fetched again.
    /// </summary>
    private void UpdateDataGrid(int nCount)
    {
      dtgViewOrders.RowCount = nCount;
      dtgViewOrders.VirtualInvalidate();
    }

    private void tsBtnDtgSettungs_Click(object sender, EventArgs e)
    {
      // Opens the column settings under the same key the constructor loads from.
      UIConfig.UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + dtgViewOrders.Name, dtgViewOrders, CHelpTopics.ShowHelpDataGridConfig);
    }

    private void tsBtnRefresh_Click(object sender, EventArgs e)
    {
      CDataController.Instance.RefreshAsyncController(-2);
    }

    private void tsBtnHelp_Click(object sender, EventArgs e)
    {
      CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingMyOrders);
    }

    private void FrmFutureOrders_KeyDown(object sender, KeyEventArgs e)
    {
      // F1 reaches this handler from child controls because KeyPreview is set on the form.
      if (e.KeyCode == Keys.F1)
      {
        CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingMyOrders);
      }
    }

    /// <summary>
    /// Opens a new-order dialog, pre-selecting the current row's contract when there is one;
    /// otherwise ContractID -1 is passed.
    /// </summary>
    private void tsBtnNewOrder_Click(object sender, EventArgs e)
    {
      try
      {
        long nContractID = -1;

        if (bindSrcOrders != null && bindSrcOrders.Count > 0)
        {
          System.Data.DataRowView drv = dtgViewOrders.DataRowViewCurrent;
          if (drv != null)
          {
            nContractID = Convert.IsDBNull(drv["ContractID"]) ? -1 : Convert.ToInt64(drv["ContractID"]);
          }
        }

        using (FrmFutureOrder frm = new FrmFutureOrder(nContractID))
        {
          frm.ShowDialog(this);
        }
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Copies the current order with its completion, removal and rejection dates cleared, so the
    /// dialog starts from an unprocessed order.
    /// </summary>
    private void tsBtnCopyOrder_Click(object sender, EventArgs e)
    {
      try
      {
        if (bindSrcOrders == null || bindSrcOrders.Count <= 0 || dtgViewOrders.DataRowViewCurrent == null) return;

        CFutureOrder cFutureOrder = CFutureOrder.FromDataRow(dtgViewOrders.DataRowViewCurrent.Row);
        cFutureOrder.dtIsRejected = null;
        cFutureOrder.dtIsComplete = null;
        cFutureOrder.dtIsRemoval = null;
        cFutureOrder.bIsReinstallClient = false;
        cFutureOrder.bIsQtyFromNewOrder = true;

        using (FrmFutureOrder frm = new FrmFutureOrder(cFutureOrder, true))
        {
          frm.ShowDialog(this);
        }
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Refuses orders that CFutureOrderRemove.IsOrderProcessed reports as processed. Otherwise it
    /// copies the order with a removal request for the original attached. For a limit order, the
    /// quantity becomes the remaining quantity when that is positive: Qty 10 with QtyRest 4 gives
    /// 4, while a QtyRest of 0 or null keeps 10.
    /// </summary>
    private void tsBtnReinstallOrder_Click(object sender, EventArgs e)
    {
      try
      {
        if (bindSrcOrders == null || bindSrcOrders.Count <= 0) return;

        System.Data.DataRowView drv = dtgViewOrders.DataRowViewCurrent;
        if (drv == null || CFutureOrderRemove.IsOrderProcessed(drv))
        {
          MessageBox.Show(this, string.Format("Операція неможлива.{0}Перевірте стан заявки (Виконана/Знята/Відхилена)", System.Environment.NewLine));
          return;
        }

        CFutureOrder cFutureOrder = CFutureOrder.FromDataRow(drv.Row);
        if (cFutureOrder.OrderTypeID == (int)OrderType.Limit)
        {
          long nQtyRest = Convert.IsDBNull(drv["QtyRest"]) ? 0 : Convert.ToInt64(drv["QtyRest"]);
          if (nQtyRest > 0) cFutureOrder.Qty = nQtyRest;
        }

        cFutureOrder.cOrderRemove = CFutureOrderRemove.FromDataRow(drv.Row);
        cFutureOrder.bIsReinstallOrder = true;
        cFutureOrder.bIsReinstallClient = false;
        cFutureOrder.bIsQtyFromNewOrder = true;

        using (FrmFutureOrder frm = new FrmFutureOrder(cFutureOrder, true))
        {
          frm.ShowDialog(this);
        }
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }
  }
}
