/*
 * Shows the open-positions register for a date range and lets the user open the selected
 * contract's data or specification and print the register for the broker or for one client. The
 * constructor restores the saved window and grid layout, and the Load handler then fills the grid
 * through LoadData. LoadData replaces the rows of the DepoOsv table in dsIFuture. The grid is
 * bound to that table through bindSrcOpPos, so CellFormatting, GetCurrentContractID and both print
 * handlers all read the rows from the last load. The print handlers copy those rows into a
 * separate table before passing them to the report preview.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using UIConfig;

using GalmeVan.DataController;
using GalmeVan.IFutureData;
using GalmeVan.Support;

using FutureReports;

namespace GalmeVan.FutureOpPos
{
    public partial class FrmFutureDepoOpPos : UIConfig.Forms.UIForm
    {
        private DataColumn dtColDirection;
        private DataColumn dtColOrderType;
        private DataColumn dtColOptionType;
        private DataColumn dtColContractKind;
        private DataColumn dtColContractType;
        //
        public FrmFutureDepoOpPos()
        {
            // Any failure here is shown in a message box and not rethrown, so the form still opens
            // even if restoring the layout fails.
            try
            {
                InitializeComponent();
                //
                dtPickStart.Value = dtPickEnd.Value = DateTime.Now.Date;
                //
                FormStartPosition frmTmp = StartPosition;
                // The start position is set to Manual first so that a saved location can take
                // effect. If GetFrmConfiguration returns false, the position set in the designer
                // is put back.
                StartPosition = FormStartPosition.Manual;
                if (!UserConfiguration.Configuration.GetFrmConfiguration(this))
                {
                    StartPosition = frmTmp;
                }
                // The key is the form name, a dot and the grid name, here
                // "FrmFutureDepoOpPos.dtgViewOpPos". tsBtnDtgSettungs_Click saves under the same
                // key, so renaming either control loses the stored column layout.
                UserConfiguration.Configuration.GetDgvConfiguration(Name + "." + dtgViewOpPos.Name, dtgViewOpPos);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FrmFutureDepoOpPos_Load(object sender, EventArgs e)
        {
            try
            {
                // The first load uses today's date for both pickers, as set in the constructor,
                // and the archive checkbox in its default unchecked state.
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FrmFutureDepoOpPos_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Сервисные
        private void AddServiceColumns()
        {
            //Операция Buy/Sell
            dtColDirection = new DataColumn("Direction", typeof(string), "IIF(IsNull(IsBuy, true), 'Купівля', 'Продаж')");
            dsIFuture.OrdersFull.Columns.Add(dtColDirection);
            //
            //Операция OrderType
            dtColOrderType = new DataColumn("OrderType", typeof(string), "IIF(IsNull(OrderTypeID, 1)=1, 'MKT', 'LMT')");
            dsIFuture.OrdersFull.Columns.Add(dtColOrderType);
            //
            //Операция OptionType
            dtColOptionType = new DataColumn("OptionType", typeof(string), "IIF(IsNull(OptionTypeID, 0)=0, 'Ф', IIF(OptionTypeID=1, 'Пут', 'Кол'))");
            dsIFuture.OrdersFull.Columns.Add(dtColOptionType);
            //
            //Операция Contract.Kind
            dtColContractKind = new DataColumn("ContractKind", typeof(string), "IIF(IsNull(ContractKindID, 1)=1, 'Ф''ючерс', 'Опціон')");
            dsIFuture.OrdersFull.Columns.Add(dtColContractKind);
            //
            //Операция Contract.Type
            dtColContractType = new DataColumn("ContractType", typeof(string), "IIF(IsNull(ContractTypeID, 1)=1, 'розрах.', 'постав.')");
            dsIFuture.OrdersFull.Columns.Add(dtColContractType);
        }
        #endregion   

        #region Внешнее отображение
        private void dtgViewOpPos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with RowIndex -1, and an index past the end of the binding
            // source has no row to read. Both cases keep the designer's column styles.
            if( (e.RowIndex < 0) || (bindSrcOpPos.Count <= 0) || (e.RowIndex >= bindSrcOpPos.Count) )
            {
                return;
            }
            // Grid row indexes match bindSrcOpPos indexes because the grid's DataSource is
            // bindSrcOpPos and users cannot add rows.
            DataRowView drv = (DataRowView)bindSrcOpPos[e.RowIndex];
            if (drv == null)
            {
                return ;
            }
            // DBNull values are mapped so that such rows get no special styling. A null ClientID
            // becomes -1, which gives no blue background, and a null VarMrg becomes 0, which gives
            // no green text.
            int nClientID = Convert.IsDBNull(drv["ClientID"])? -1 : Convert.ToInt32(drv["ClientID"]);
            double dVarMrg = Convert.IsDBNull(drv["VarMrg"])? 0d : Convert.ToDouble(drv["VarMrg"]);
            
            if (e.ColumnIndex < (sender as DataGridView).Columns.Count)
            {
                // The handler runs once per cell, so a positive ClientID colours every cell of
                // that row light blue.
                if (nClientID > 0)
                {
                    e.CellStyle.BackColor = Color.LightBlue; 
                }

                string strPropName = (sender as DataGridView).Columns[e.ColumnIndex].DataPropertyName;
                // Only the VarMrg column changes its text colour. For example, 150.5 turns green,
                // while 0 or -20 keep the dark red set in the designer.
                if (strPropName == "VarMrg" && dVarMrg > 0d)
                {
                    e.CellStyle.ForeColor = Color.Green;    
                }
            }
        }
        #endregion

        #region Кнопки меню, контекстное меню

        private void tsBtnDtgSettungs_Click(object sender, EventArgs e)
        {
            // This opens the grid settings under the same key the constructor reads, passing the
            // help delegate for the settings dialog.
            UserConfiguration.Configuration.SetDgvConfiguration(Name + "." + dtgViewOpPos.Name, dtgViewOpPos, new ShowHelpDelegate(CHelpTopics.ShowHelpDataGridConfig));
        }

        /// <summary>
        /// Выбор текущего ид-тора Контракта в реестре регистрации
        /// </summary>
        /// <returns></returns>
        private Int64 GetCurrentContractID()
        {
            // The method returns -1 when there are no rows, no current row, or a DBNull
            // ContractID. Callers treat any value of zero or less as nothing to show.
            if (bindSrcOpPos.Count <= 0 || bindSrcOpPos.Current == null)
            {
                return -1;
            }
            DataRowView drv = (DataRowView)bindSrcOpPos.Current;
            if (!Convert.IsDBNull(drv["ContractID"]))
            {
                return Convert.ToInt64(drv["ContractID"]);
            }
            return -1;
        }
        private void tsmiViewContract_Click(object sender, EventArgs e)
        {
            try
            {
                Int64 nContractID = GetCurrentContractID();
                // A ContractID of 0 is also skipped, so the data controller is only asked for
                // contracts with a positive ID.
                if (nContractID <= 0)
                {
                    return;
                }
                //
                string strContract = CDataController.Instance.GetContractHtml(nContractID);
                // FrmPrint receives the HTML text built by the data controller. The using block
                // disposes the dialog once its modal display ends.
                using (FrmPrint frm = new FrmPrint(strContract))
                {
                    frm.Text = "Перегляд даних Контракту";
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsmiViewSpcf_Click(object sender, EventArgs e)
        {
            try
            {
                Int64 nContractID = GetCurrentContractID();
                if (nContractID <= 0)
                {
                    return;
                }
                //
                string strSpecf = CDataController.Instance.GetSpecificationHtml(nContractID);
                using (FrmPrint frm = new FrmPrint(strSpecf))
                {
                    frm.Text = "Перегляд даних Специфікації";
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void LoadData()
        {
            try
            {
                // The archive flag is read on every call, so ticking it takes effect on the next
                // refresh.
                bool bIsFromArc = chkBxIsFromArc.Checked;       
         
                // Only the date parts are compared, so equal dates give a one-day range. If the
                // start is after the end, the method returns before the current rows are touched.
                if (this.dtPickStart.Value.Date > this.dtPickEnd.Value.Date)
                {
                    MessageBox.Show(this
                       , "Кінцева дата перевищую початкову."
                       , this.Text
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Information
                       );
                    return;
                }
                //
                BrokerDepoOpPos bData = CDataController.Instance.GetBrokerDepoOpPos(dtPickStart.Value.Date, dtPickEnd.Value.Date, bIsFromArc);
                // When the result is null or reports failure, a message is shown and the rows
                // already in the grid stay as they were.
                if (bData == null || !bData.bSuccess)
                {
                    MessageBox.Show(bData == null ? "Помилка отримання даних." : bData.strMessage);
                    return;   
                }
                //
                dsIFuture.DepoOsv.Clear();
                // The table was cleared first so that rows from the previous query do not stay
                // next to the new ones. Merge copies the returned rows into the typed table the
                // grid is bound to, which refreshes the grid.
                dsIFuture.DepoOsv.Merge(bData.tblDepoOpPos);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The cursor is saved and put back in finally, so the wait cursor is cleared whatever
            // happens inside LoadData.
            Cursor crs = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                LoadData();
            }
            finally
            {
                Cursor = crs;
            }
        }

        /// <summary>
        /// Класс информации о Клиенте
        /// </summary>
        private class CClient
        {
            /// <summary>
            /// CClient carries the client picker's result into the client print. An ID of -1 and
            /// empty strings are its starting values.
            /// </summary>
            public Int32 nClientID = -1;
            public string strClientCode = string.Empty;
            public string strClientName = string.Empty;
            public string strClientAccount = string.Empty;

            public CClient()
            {
            }
            public CClient(Int32 ClientID, string ClientCode, string ClientName, string ClientAccount)
            {
                this.nClientID = ClientID;
                this.strClientCode = ClientCode;
                this.strClientName = ClientName;
                this.strClientAccount = ClientAccount;
            }
        }
        private CClient GetClient()
        {
            try
            {
                // A CClient is returned only when the picker closes with OK. Cancel or an
                // exception returns null, and the caller then stops the print without a message.
                using (GalmeVan.Dict.FrmtClientsOfTrader frmClnt = new GalmeVan.Dict.FrmtClientsOfTrader(-1))
                {
                    if (frmClnt.ShowDialog(this) == DialogResult.OK)
                    {
                        return new CClient(frmClnt.ClientID, frmClnt.ClientCode, frmClnt.ClientName, frmClnt.ClientAccount);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        private void tsmiBtnPrintReestr_Click(object sender, EventArgs e)
        {
            Cursor crs = Cursor;
            Cursor = Cursors.WaitCursor;
            //
            const string strReportPath = "OpenPosBrok.rdlc";
            //
            try
            {
                // Inside this method, Name is a local variable and hides the form's Name property.
                string BrokerID = string.Empty;
                string Edrpou   = string.Empty;
                string Name     = string.Empty;
                string Acc      = string.Empty;

                // The broker's own details come from CGlobals. If they are missing or marked
                // unsuccessful, a message is shown and no report is built.
                BrokerData bData = CGlobals.MyBrokerData;
                if (bData == null || !bData.bSuccess)
                {
                    MessageBox.Show(bData == null ? "Помилка отримання власних даних." : bData.strMessage);
                    return;
                }
                BrokerID = bData.strBrokerID;
                Edrpou = bData.strEdrpou;
                Name = bData.strName;
                Acc = bData.strDepoAcc;

                // The report dates are read from the pickers when printing, not from the range of
                // the last load, so changing the pickers without refreshing prints the new dates
                // over the old rows.
                DateTime dtStart = dtPickStart.Value.Date;
                DateTime dtEnd = dtPickEnd.Value.Date;

                ReportParameter[] pList = new ReportParameter[]
                {
                    new ReportParameter("dtStart",          dtStart.ToShortDateString()),
                    new ReportParameter("dtEnd",            dtEnd.ToShortDateString()),
                    new ReportParameter("strBrokerID",      BrokerID),
                    new ReportParameter("strBrokerEdrpou",  Edrpou),
                    new ReportParameter("strBrokerName",    Name),
                    new ReportParameter("strBrokerAcc",     Acc)
                };

                // The rows are copied into a new typed table, which is renamed fnGetDepoOsvFull
                // and handed with the parameters and the .rdlc name to FormPrintPreview. The bound
                // DepoOsv table keeps its own name.
                using (IFutureDataSet.DepoOsvDataTable tmpDT = new IFutureDataSet.DepoOsvDataTable() )
                {
                    tmpDT.Merge(this.dsIFuture.DepoOsv);
                    tmpDT.TableName = "fnGetDepoOsvFull";
                    using (FormPrintPreview frmPrintPreview = new FormPrintPreview(tmpDT, pList, strReportPath))
                    {
                        frmPrintPreview.ShowDialog(this);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                return;
            }
            finally
            {
                Cursor = crs;
            }
        }

        private void tsmiBtnPrintClientReestr_Click(object sender, EventArgs e)
        {
            Cursor crs = Cursor;
            Cursor = Cursors.WaitCursor;
            //
            const string strReportPath = "OpenPosClient.rdlc";
            //
            
            try
            {
                string BrokerID = string.Empty;
                string Edrpou   = string.Empty;
                string Name     = string.Empty;
                string Acc      = string.Empty;

                BrokerData bData = CGlobals.MyBrokerData;
                if (bData == null || !bData.bSuccess)
                {
                    MessageBox.Show(bData == null ? "Помилка отримання власних даних." : bData.strMessage);
                    return;
                }
                BrokerID = bData.strBrokerID;
                Edrpou = bData.strEdrpou;
                Name = bData.strName;
                Acc = bData.strDepoAcc;

                // The client is chosen only after the broker details are confirmed, so a cancelled
                // choice ends the print silently.
                CClient InfClient = GetClient();
                if (InfClient == null)
                {
                    return;
                }

                DateTime dtStart = dtPickStart.Value.Date;
                DateTime dtEnd = dtPickEnd.Value.Date;

                ReportParameter[] pList = new ReportParameter[]
                {
                    new ReportParameter("dtStart",          dtStart.ToShortDateString()),
                    new ReportParameter("dtEnd",            dtEnd.ToShortDateString()),
                    new ReportParameter("strBrokerID",      BrokerID),
                    new ReportParameter("strBrokerEdrpou",  Edrpou),
                    new ReportParameter("strBrokerName",    Name),
                    new ReportParameter("strBrokerAcc",     Acc),
                    new ReportParameter("strClientCode",    InfClient.strClientCode),
                    new ReportParameter("strClientName",    InfClient.strClientName),
                    new ReportParameter("strClientAcc",     InfClient.strClientAccount)
                };

                using (IFutureDataSet.DepoOsvDataTable tmpDT = new IFutureDataSet.DepoOsvDataTable())
                {
                    // The view keeps only current rows whose ClientID equals the chosen client and
                    // sorts them by ContractCode. For example, client 42 gives the filter
                    // "ClientID=42". ToTable turns the filtered rows into a separate table that is
                    // merged into the report copy.
                    DataView dv = new DataView(
                          this.dsIFuture.DepoOsv
                        , string.Format("ClientID={0}", InfClient.nClientID)
                        , "ContractCode"
                        , DataViewRowState.CurrentRows
                        );
                    tmpDT.Merge(dv.ToTable());
                    tmpDT.TableName = "fnGetDepoOsvFull";
                    using (FormPrintPreview frmPrintPreview = new FormPrintPreview(tmpDT, pList, strReportPath))
                    {
                        frmPrintPreview.ShowDialog(this);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                return;
            }
            finally
            {
                Cursor = crs;
            }
        }
        #endregion

        #region Help methods
        /// <summary>
        /// Вызывается на останов секундного таймера для обновления данных в грида
        /// </summary>
        /// <param name="nCount"></param>
        private delegate void UpdateDataGridDelegate(int nCount);

        #endregion

        /// <summary>
        /// This shows the same help topic as the F1 key.
        /// </summary>
        private void tsBtnHelp_Click(object sender, EventArgs e)
        {
            CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradeSessionReport); 
        }

        private void FrmFutureDepoOpPos_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 works no matter which control has focus, because KeyPreview is enabled in the
            // designer.
            if (e.KeyCode == Keys.F1)
            {
                CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradeSessionReport);  
            }
        }

    }
}
