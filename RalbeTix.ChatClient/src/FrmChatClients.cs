using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RalbeTix.ChatClient.DataController;
using RalbeTix.ChatClient.Support;
using RalbeTix.IChatData;

namespace RalbeTix.ChatClient
{
    /// <summary>
    /// Контакти ЧАТу: стан on-line, кількість непрочитаних повідомлень, відкриття ЧАТу з контактом
    /// </summary>
    public partial class FrmChatClients : Form
    {
        private HashSet<string> hsOnLine = new HashSet<string>();
        private Dictionary<string, int[]> dctNotReading = new Dictionary<string, int[]>();

        public FrmChatClients()
        {
            InitializeComponent();

            // The on-line flag comes from ConnectedClients, so the form keeps it in a column of its own.
            dsChatData.ChatClients.Columns.Add("IsOnLine", typeof(bool)).DefaultValue = false;
            bindSrcClients.Sort = "ArmID";
            tsCmbFilter.SelectedIndex = 0;
        }

        #region Form events

        private void FrmChatClients_Load(object sender, EventArgs e)
        {
            CChatDataController.Instance.AsyncController.evtHasNewConnections += UpdateConnections;
            CChatDataController.Instance.AsyncController.evtHasNotReadingMsg += UpdateNotReadingMsg;
            RefreshClients();
        }

        private void FrmChatClients_FormClosing(object sender, FormClosingEventArgs e)
        {
            CChatDataController.Instance.AsyncController.evtHasNewConnections -= UpdateConnections;
            CChatDataController.Instance.AsyncController.evtHasNotReadingMsg -= UpdateNotReadingMsg;
        }

        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            RefreshClients();
        }

        private void tsBtnOpenChat_Click(object sender, EventArgs e)
        {
            OpenChat();
        }

        private void dtgViewClients_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                OpenChat();
            }
        }

        private void tsCmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((ClientFilterEnum)(tsCmbFilter.SelectedIndex + 1))
            {
                case ClientFilterEnum.OnlyOnLine:
                    bindSrcClients.Filter = "IsOnLine = true";
                    break;
                case ClientFilterEnum.OnlyNotReadingMsg:
                    bindSrcClients.Filter = "MessageCount > 0";
                    break;
                case ClientFilterEnum.OnLineAndNotReadingMsg:
                    bindSrcClients.Filter = "IsOnLine = true AND MessageCount > 0";
                    break;
                default:
                    bindSrcClients.RemoveFilter();
                    break;
            }
            UpdateDataGrid(bindSrcClients.Count);
        }

        #endregion

        #region Data from the controller (its thread)

        private void RefreshClients()
        {
            CChatDataController.Instance.AsyncController.BufferForRequestsHolder.IsGetChatClients = true;
            CChatDataController.Instance.AsyncController.RefreshController();
        }

        public void UpdateConnections(ChatDataTransferResponce сSrvResponse)
        {
            CChatClients cClients = сSrvResponse.ChatClients;
            if (cClients == null)
            {
                return;
            }
            RunOnForm(delegate
            {
                if (cClients.ChatClientsTable != null)
                {
                    dsChatData.ChatClients.Clear();
                    dsChatData.ChatClients.Merge(cClients.ChatClientsTable);
                    dctNotReading = cClients.ChatClientsTable.Rows.Cast<DataSetChatData.ChatClientsRow>()
                        .Where(r => !r.IsMessageCountNull() && r.MessageCount > 0)
                        .ToDictionary(r => r.ArmID, r => new[] { r.MessageCount, r.IsFirstMessageIDNull() ? 0 : r.FirstMessageID });
                }
                if (cClients.OnLineClientsTable != null)
                {
                    hsOnLine = new HashSet<string>(cClients.OnLineClientsTable.Rows.Cast<DataRow>().Select(r => r["ArmID"].ToString()));
                }
                ShowClientsState();
            });
        }

        public void UpdateNotReadingMsg(ChatDataTransferResponce сSrvResponse)
        {
            // Counts of all tables are summed per sender; no list means nothing unread.
            Dictionary<string, int[]> dctCounts = new Dictionary<string, int[]>();
            if (сSrvResponse.lstChatNotReadingMsgCount != null)
            {
                foreach (CChatNotReadingMsgCount cCount in сSrvResponse.lstChatNotReadingMsgCount.Where(c => c.NotReadingMsgCountTable != null))
                {
                    foreach (DataSetChatData.ChatClientsRow row in cCount.NotReadingMsgCountTable.Rows)
                    {
                        int nCount = row.IsMessageCountNull() ? 0 : row.MessageCount;
                        int nFirstID = row.IsFirstMessageIDNull() ? 0 : row.FirstMessageID;
                        int[] arrOld;
                        if (dctCounts.TryGetValue(row.ArmID, out arrOld))
                        {
                            dctCounts[row.ArmID] = new[] { arrOld[0] + nCount, Math.Min(arrOld[1], nFirstID) };
                        }
                        else
                        {
                            dctCounts[row.ArmID] = new[] { nCount, nFirstID };
                        }
                    }
                }
            }
            RunOnForm(delegate
            {
                dctNotReading = dctCounts;
                ShowClientsState();
            });
        }

        private void RunOnForm(MethodInvoker dlgUpdate)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(dlgUpdate);
            }
            else
            {
                dlgUpdate();
            }
        }

        private void ShowClientsState()
        {
            foreach (DataSetChatData.ChatClientsRow row in dsChatData.ChatClients.Rows)
            {
                int[] arrCount;
                bool bHas = dctNotReading.TryGetValue(row.ArmID, out arrCount);
                row["IsOnLine"] = hsOnLine.Contains(row.ArmID);
                row.MessageCount = bHas ? arrCount[0] : 0;
                row.FirstMessageID = bHas ? arrCount[1] : 0;
            }
            dsChatData.ChatClients.AcceptChanges();
            UpdateDataGrid(bindSrcClients.Count);
        }

        private void UpdateDataGrid(int nCount)
        {
            dtgViewClients.RowCount = nCount;
            dtgViewClients.VirtualInvalidate();
        }

        #endregion

        /// <summary>
        /// Відкрити ЧАТ з поточним контактом або активувати вже відкритий
        /// </summary>
        private void OpenChat()
        {
            DataRowView rowView = dtgViewClients.DataRowViewCurrent;
            if (rowView == null)
            {
                return;
            }
            string strArmID = rowView["ArmID"].ToString();

            FrmChat frmChat = Application.OpenForms.OfType<FrmChat>().FirstOrDefault(f => f.ReceiverArmID == strArmID);
            if (frmChat == null)
            {
                int nFirstMessageID = Convert.IsDBNull(rowView["FirstMessageID"]) ? 0 : Convert.ToInt32(rowView["FirstMessageID"]);
                frmChat = new FrmChat(strArmID, nFirstMessageID);
                frmChat.Text += " " + rowView["ClientName"];
                if (MdiParent != null)
                {
                    frmChat.MdiParent = MdiParent;
                }
                frmChat.Show();
            }
            else
            {
                if (frmChat.WindowState == FormWindowState.Minimized)
                {
                    frmChat.WindowState = FormWindowState.Normal;
                }
                frmChat.Activate();
            }
        }
    }
}
