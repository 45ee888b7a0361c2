/*
 * Shows the money limits of accounts in a virtual grid that is refreshed by pushes from the data
 * controller. Load binds the grid columns to the MoneyLimit table, hooks the controller's new-data
 * event and subscribes, and closing undoes both. Each response is moved to the UI thread and
 * replaces the table's contents under a lock. It then sets the grid's row count from the binding
 * source and hands the extra limit data to a detail control. The form starts with that control
 * hidden; a checkbox shows it by growing the form. Positive amounts are drawn green, and another
 * checkbox re-parents the window.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using GalmeVan.DataController;
using GalmeVan.Support;
using GalmeVan.IFutureData;
using UIConfig;
using UIConfig.Forms;

namespace GalmeVan
{
  public partial class FrmMoneyLimit : UIForm
  {
    private delegate void ShowMessageDelegate(String strMessage);
    private delegate void UpdateDataGridDelegate( int nCount );

    /// <summary>
    /// Holds the previous parent handle returned by SetParent when the form is pinned; 0 means it
    /// was never pinned.
    /// </summary>
    Int32 hWnd = 0;
    Int32 hWndMdiParent = 0;

    public FrmMoneyLimit()
    {
      try
      {
        InitializeComponent();

        ctrlFutureLimit.Visible = false;
        // The form opens collapsed, so chkAddIfo_CheckedChanged can later add this same height
        // back when the detail control is shown.
        Height -= ctrlFutureLimit.Height;

        // The designer leaves this null; the virtual grid reads its rows through the binding
        // source.
        dtgViewLimit.VirtualBindingSource = this.bindSrcLimit;

        // Manual positioning lets the saved configuration place the form; if nothing is loaded
        // (false), the designer's start position is restored.
        FormStartPosition sPos = this.StartPosition;
        this.StartPosition = FormStartPosition.Manual;
        if (!UserConfiguration.Configuration.GetFrmConfiguration(this))
          this.StartPosition = sPos;
      }
      catch (Exception fEx)
      {
        // Constructor errors are only logged, not shown.
        CLogger.WriteToLog(fEx.Message);
      }
    }

    private void FrmMoneyLimit_Load(object sender, EventArgs e)
    { 
      try
      {
        // MdiParent must already be set; if it is null, the exception jumps to the catch, which
        // skips the column binding and the subscription.
        hWndMdiParent = MdiParent.Handle.ToInt32();

        // ---------------------------------------------------------------------------------------
        // Bind columns to data
        dtgColTxtLimitDescript.DataPropertyName = "LimitDescript";
        dtgColTxtAcc.DataPropertyName = "Acc";
        dtgTxtColCurrencyCode.DataPropertyName = "CurrencyCode";
        dtgColTxtSaldo.DataPropertyName = "Saldo";
        dtgColTxtBlockLmtSum.DataPropertyName = "BlockLmtSum";
        dtgColTxtAvailableSum.DataPropertyName = "AvailableSum";

        ctrlFutureLimit.BindingFutureLimitContols();

        // Subscribe to asynchronously get new data from host
        CDataController.Instance.AsyncController.evtHasNewFutureData += this.UpdatePeriodData;
        CDataController.Instance.SubscribeForMoneyLimit();
      }
      catch (Exception fEx )
      { MessageBox.Show(fEx.Message); }
    }

    private void FrmMoneyLimit_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Unsubscribe from asynchronously getting new data from host
      CDataController.Instance.AsyncController.evtHasNewFutureData -= this.UpdatePeriodData;
      CDataController.Instance.UnsubscribeForMoneyLimit();
    }

    private void ShowMessage(String strMessage)
    {
      // BeginInvoke queues the update on the label's thread and returns without waiting.
      if (this.lblMessage.InvokeRequired)
      {
        this.lblMessage.BeginInvoke((ShowMessageDelegate)this.ShowMsg, new object[] { strMessage });
        return;
      }
      this.ShowMsg(strMessage);
    }

    private void ShowMsg(String strMessage)
    {
      // A non-empty text shows the label; an empty one clears and hides it, so UpdatePeriodData's
      // empty call removes any old message.
      if (strMessage.Length > 0)
      {
        if (!lblMessage.Visible)
          lblMessage.Visible = true;
        lblMessage.Text = strMessage;
      }
      else if (strMessage.Length <= 0 && lblMessage.Visible)
      {
        lblMessage.Text = string.Empty;
        lblMessage.Visible = false;
      }
    }

    /// <summary>
    /// Raised on the controller's thread, it runs on the UI thread, where the grid reads the
    /// table. Every response clears the message first. A null response or null table leaves the
    /// grid as it was.
    /// </summary>
    public void UpdatePeriodData(DataTransferResponce сSrvResponse)
    {
      if (InvokeRequired)
      {
        // Queues itself on the UI thread so the controller's thread does not wait for the redraw.
        BeginInvoke(new HasNewFutureDataDelegate(UpdatePeriodData), сSrvResponse);
        return;
      }
      ShowMessage(string.Empty);

      if( сSrvResponse == null || сSrvResponse.tblLimit == null )
        return;

      Int32 nCount = 0;
      lock (dsIFuture.MoneyLimit.Rows.SyncRoot)
      {
        // The table is cleared even when the incoming table has no rows, so an empty response
        // empties the grid.
        dsIFuture.MoneyLimit.Clear();

        if (сSrvResponse.tblLimit != null)
        {
          if (сSrvResponse.tblLimit.Rows.Count > 0)
            dsIFuture.MoneyLimit.Merge(сSrvResponse.tblLimit);
          // The count is taken from the binding source after the merge, since the grid reads its
          // rows through it.
          nCount = bindSrcLimit.Count;
        }
        else
          nCount = 0;
      }

      // update records count for virtual datagrid
      if (this.dtgViewLimit.InvokeRequired)
        this.dtgViewLimit.Invoke(new UpdateDataGridDelegate(this.UpdateDataGrid), new object[] { nCount });
      else
        this.UpdateDataGrid( nCount);
      
      // The detail control is updated even while hidden, so it is current when shown.
      ctrlFutureLimit.UpdateFutureLimitControl( сSrvResponse.cFutureLimit );
    }

    private void UpdateDataGrid( Int32 nCount )
    {
      // In virtual mode the grid asks for cells by index up to RowCount, so this must match the
      // binding source's count.
      dtgViewLimit.RowCount = nCount;
      dtgViewLimit.VirtualInvalidate();
    }

    public void MakeOnTop()
    {
      // Checking stores the old parent returned by SetParent in hWnd; unchecking hands that handle
      // back. hWnd is not reset afterwards.
      if (chkAlwaysTop.Checked)
      {
        if (hWndMdiParent != 0)
          hWnd = CCommon.SetParent(this.Handle.ToInt32(), hWndMdiParent);
      }
      else if (hWnd != 0)
        CCommon.SetParent(this.Handle.ToInt32(), hWnd);
    }

    private void chkAlwaysTop_CheckedChanged(object sender, EventArgs e)
    {
      MakeOnTop();
    }

    private void chkAddIfo_CheckedChanged(object sender, EventArgs e)
    {
      // The form's height changes by exactly the control's height, so the grid keeps its size.
      ctrlFutureLimit.SuspendLayout();
      if (chkAddIfo.Checked)
      {
        Height += ctrlFutureLimit.Height;
        ctrlFutureLimit.Visible = true;
      }
      else
      {
        ctrlFutureLimit.Visible = false;
        Height -= ctrlFutureLimit.Height;
      }
      ctrlFutureLimit.ResumeLayout(true);
    }

    private void FrmMoneyLimit_KeyDown(object sender, KeyEventArgs e)
    {
      // F1 works anywhere on the form because KeyPreview is set in the designer.
      if (e.KeyCode == Keys.F1)
        CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingMoneyLimit);
    }

    private void FrmMoneyLimit_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingMoneyLimit);
    }

    private void dtgViewLimit_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      // The switch below keys on these property names, so the three amount columns are given them
      // on every call.
      dtgColTxtSaldo.DataPropertyName = "Saldo";
      dtgColTxtBlockLmtSum.DataPropertyName = "BlockLmtSum";
      dtgColTxtAvailableSum.DataPropertyName = "AvailableSum";

      // Guards against grid indexes beyond the binding source, which can happen between a table
      // refresh and the RowCount update.
      if (e.RowIndex < 0 || bindSrcLimit.Count <= 0 || e.RowIndex >= bindSrcLimit.Count)
        return;
      if (e.ColumnIndex < (sender as DataGridView).Columns.Count)
      {
        DataRowView dViewRow = (DataRowView)bindSrcLimit[e.RowIndex];
        if (dViewRow == null)
          return;
        // DBNull counts as 0, so an empty amount keeps the column's dark-red default.
        Double dSaldo = Convert.IsDBNull(dViewRow["Saldo"]) ? 0 : Convert.ToDouble(dViewRow["Saldo"]);
        Double dReserv = Convert.IsDBNull(dViewRow["BlockLmtSum"]) ? 0 : Convert.ToDouble(dViewRow["BlockLmtSum"]);
        Double dAvailable = Convert.IsDBNull(dViewRow["AvailableSum"]) ? 0 : Convert.ToDouble(dViewRow["AvailableSum"]);

        // Example: a Saldo of 12.50 turns green, while 0 or -3 keeps the dark red (192,0,0). Other
        // columns are left unchanged.
        switch ((sender as DataGridView).Columns[e.ColumnIndex].DataPropertyName)
        {
          case "Saldo":
            if (dSaldo > 0)
              e.CellStyle.ForeColor = Color.Green;
            break;
          case "BlockLmtSum":
            if (dReserv > 0)
              e.CellStyle.ForeColor = Color.Green;
            break;
          case "AvailableSum":
            if (dAvailable > 0)
              e.CellStyle.ForeColor = Color.Green;
            break;
          default:
            break;
        }
      }
    }

  }
}
