/*
 * Shows archived chat messages for one receiver within a chosen date range and lets the user copy,
 * quote or delete them. Loading asks the data controller singleton for the range and merges the
 * result into the form's dataset table. The virtual grid reads rows through the binding source, so
 * its RowCount is reset after every reload. Quoting fills the public strQuotes field and sets
 * DialogResult to OK, so a caller should read strQuotes only after that result. Both delete
 * actions call the controller and then reload the pickers' range.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalbeTix.IChatData;
using RalbeTix.ChatClient.DataController;

namespace RalbeTix.ChatClient
{
    public partial class FrmChatArc : Form
    {
        /// <summary>
        /// Receiver id from the constructor, used as the archive query key and to grey out messages
        /// addressed to it.
        /// </summary>
        String strReceiverArmID = string.Empty;
        public String strQuotes = string.Empty;
        public FrmChatArc(string ArmID)
        {
            this.strReceiverArmID = ArmID;
            InitializeComponent();
        }

        /// <summary>
        /// Binds columns to table fields by name; the names must match those of the ChatMessagesArc
        /// table or the cells stay empty.
        /// </summary>
        public void InitDataGrid()
        {
            dtgColChatMessageID.DataPropertyName = "ChatMessageID";
            dtgColMsgSender.DataPropertyName = "MsgSender";
            dtgColMsgReceiver.DataPropertyName = "MsgReceiver";
            dtgColChatMessage.DataPropertyName = "ChatMessage";
            dtgColCreateDate.DataPropertyName = "CreateDate";

            // Grid row indexes refer to this sorted view, which CellFormatting relies on when it
            // indexes the binding source.
            bindSrcСhatMessages.Sort = "CreateDate DESC";
        }

        private void FrmChatArc_Load(object sender, EventArgs e)
        {
            InitDataGrid();
        }

        private void LoadFromArc()
        {
            try
            {
                // Only the date parts are compared, so a start and end on the same day pass the
                // check.
                if (dtPickStartDate.Value.Date > dtPickEndDate.Value.Date)
                {
                    MessageBox.Show(this, "Початкова дата перевищує кінцеву.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                using (DataSetChatData.ChatMessagesArcDataTable dtChatMessages =
                    CChatDataController.Instance.GetChatMessagesArc(strReceiverArmID, dtPickStartDate.Value.Date, dtPickEndDate.Value.Date))
                {

                    // Clearing first means an empty result leaves the grid empty instead of
                    // showing the previous range.
                    dsChatData.ChatMessagesArc.Clear();

                    if ((null != dtChatMessages) && (dtChatMessages.Rows.Count > 0))
                    {
                        dsChatData.ChatMessagesArc.Merge(dtChatMessages);
                        dtgViewChat.VirtualInvalidate();
                    }

                    // Set even when nothing was merged, so an empty result gives zero rows.
                    dtgViewChat.RowCount = bindSrcСhatMessages.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private void btnLoadArc_Click(object sender, EventArgs e)
        {
            LoadFromArc();         
        }

        private void tsMiCopy_Click(object sender, EventArgs e)
        {
            // A current cell with a value is required, but the row's ChatMessage field is copied,
            // whichever cell was clicked.
            if ((dtgViewChat.CurrentCell != null) && (dtgViewChat.CurrentCell.Value != null))
            {
                if (bindSrcСhatMessages.Count > 0)
                {
                    DataRowView rowView = dtgViewChat.DataRowViewCurrent;
                    if (rowView != null)
                    {
                        Clipboard.SetDataObject(rowView["ChatMessage"].ToString(), false);
                    }
                }
            }
        }

        private Boolean SetQuotes()
        {
            if (bindSrcСhatMessages.Count <= 0)
            {
                return false;
            }

            DataRowView rowView = dtgViewChat.DataRowViewCurrent;
            if (rowView == null)
            {
                return false;
            }
            // For a message hi this gives " hi " followed by a newline.
            strQuotes = String.Format("\" {0} \"{1}", rowView["ChatMessage"], Environment.NewLine);
            return true;
        }

        private void tsMidQuotes_Click(object sender, EventArgs e)
        {
            //Формуємо цитату 
            if (SetQuotes())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnDelMessage_Click(object sender, EventArgs e)
        {
            if (bindSrcСhatMessages.Count <= 0)
            {
                return;
            }

            DataRowView rowView = dtgViewChat.DataRowViewCurrent;
            if (rowView == null)
            {
                return;
            }

            // Only the sender may delete, by exact case-sensitive match against the controller's
            // ArmID.
            if (!rowView["MsgSender"].ToString().Equals(CChatDataController.ArmID))
            {
                MessageBox.Show(this, "Ви не відправник повідомлення !", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (MessageBox.Show(this, "Ви дійсно бажаєте видалити повідомлення ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A null id becomes -1 and, like 0, aborts without deleting.
                int iSelRowId = Convert.IsDBNull(rowView["ChatMessageID"]) ? -1 : Convert.ToInt32(rowView["ChatMessageID"]);
                if (iSelRowId <= 0)
                {
                    return;
                }
                CChatDataController.Instance.DeleteChatMessageFromArc(iSelRowId);
                LoadFromArc();
            }
        }

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            if (bindSrcСhatMessages.Count <= 0)
            {
                return;
            }

            // A current row is required although it is not used; the range cleared is whatever the
            // pickers show now, which can differ from the range last loaded.
            if (dtgViewChat.DataRowViewCurrent == null)
            {
                return;
            }

            if (MessageBox.Show(this, "Ви дійсно бажаєте видалити історію за обраній період ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CChatDataController.Instance.ClearChatMessagesHistory(strReceiverArmID, dtPickStartDate.Value.Date, dtPickEndDate.Value.Date);
                LoadFromArc();
            }
        }

        private void dtgViewChat_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row indexes outside the binding source are skipped before indexing it.
            if ((e.RowIndex < 0) || (e.RowIndex >= bindSrcСhatMessages.Count) || (bindSrcСhatMessages.Count <= 0))
            {
                return;
            }
            DataRowView rowView = (DataRowView)bindSrcСhatMessages[e.RowIndex];
            if (rowView == null)
            {
                return;
            }
            // Receiver match ignores case, unlike the sender check on delete.
            if (rowView["MsgReceiver"].ToString().Equals(strReceiverArmID, StringComparison.OrdinalIgnoreCase))
            {
                e.CellStyle.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Double-click quotes the current row, the same as the quote menu item.
        /// </summary>
        private void dtgViewChat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Формуємо цитату 
            if (SetQuotes())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
