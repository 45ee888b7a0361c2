/*
 * Runs a chat window with one receiver, merging that receiver's messages into dsChatData and
 * showing them newest first in a virtual-mode grid. The constructor fixes the receiver and the
 * starting message ID. Load hooks the controller's new-messages event and subscribes, and
 * FormClosing undoes both. UpdatePeriodData takes each server response onto the UI thread, merges
 * the rows for this receiver, advances nLastMessagesID, and hands the sorted row count to
 * UpdateDataGrid. Messages are sent from the rich text box by button or Ctrl+Enter, and grid rows
 * can be copied or quoted back into it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalbeTix.ChatClient.DataController;
using RalbeTix.ChatClient.Support;
using RalbeTix.IChatData;

namespace RalbeTix.ChatClient
{
    public partial class FrmChat : Form
    {
		/// <summary>
		/// Last message ID known for this receiver. It is passed to every subscription and is
		/// advanced by UpdatePeriodData.
		/// </summary>
		int nLastMessagesID = -1000;
		string strSenderArmID = CChatDataController.ArmID;
		string strReceiverArmID = string.Empty;

		public string ReceiverArmID { get
		{
			return strReceiverArmID;
		} }

		public FrmChat(string strArmID, int nFirstMessageID)
        {
			
			
			strSenderArmID = CChatDataController.ArmID;
			// For example, nFirstMessageID 42 gives 41, while 0 gives the -1000 default.
			nLastMessagesID = (nFirstMessageID == 0) ? -1000 : nFirstMessageID - 1;
			strReceiverArmID = strArmID;
			
            InitializeComponent();
			
			// The columns only exist after InitializeComponent. These names must match the
			// ChatMessages columns that CellFormatting and the copy and quote handlers also read
			// by name.
			dtgColChatMessageID.DataPropertyName = "ChatMessageID";
			dtgColMsgSender.DataPropertyName = "MsgSender";
			dtgColMsgReceiver.DataPropertyName = "MsgReceiver";
			dtgColChatMessage.DataPropertyName = "ChatMessage";
			dtgColCreateDate.DataPropertyName = "CreateDate";
			
			// Sorting newest first puts the latest message at row 0, which UpdateDataGrid scrolls
			// to.
			bindSrcСhatMessages.Sort = "CreateDate DESC";
			
        }

		private void tsBtnCopy_Click(object sender, EventArgs e)
		{
			richTxtBxChatMessage.Copy();
		}

		private void tsBtnCut_Click(object sender, EventArgs e)
		{
			richTxtBxChatMessage.Cut();
		}

		private void tsBtnPaste_Click(object sender, EventArgs e)
		{
			richTxtBxChatMessage.Paste();
		}

		private void FrmChat_Load(object sender, EventArgs e)
		{	
			CChatDataController.Instance.AsyncController.evtHasNewChatMessages += UpdatePeriodData;

			// The event is hooked before subscribing, so UpdatePeriodData is in place for any
			// response the subscription brings.
			CChatDataController.Instance.SubscribeForChatMessages(this, strReceiverArmID, nLastMessagesID);
        }

		private void FrmChat_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Removing the handler stops the controller's event from holding and calling this form
			// after it closes.
			CChatDataController.Instance.AsyncController.evtHasNewChatMessages -= UpdatePeriodData;
			
			CChatDataController.Instance.UnsubscribeForChatMessages(this);
		}

		private void tsBtnRefresh_Click(object sender, EventArgs e)
		{			
			// Subscribes again from the current nLastMessagesID, which earlier responses have
			// advanced.
			CChatDataController.Instance.SubscribeForChatMessages(this, strReceiverArmID, nLastMessagesID);
		}

		private void SendMessage()
		{
			CChatMessage cChatMessage;
			
			
			try
			{
				// Empty text sends nothing. Because Clear comes after SendChatMessage, a send that
				// throws leaves the text in the box and shows the error.
				if (richTxtBxChatMessage.Text.Length <= 0)
				{
					return;
				}
				else
				{
					cChatMessage = new CChatMessage();

					cChatMessage.MsgSender = strSenderArmID;
					cChatMessage.MsgReceiver = strReceiverArmID;
					cChatMessage.ChatMessage = richTxtBxChatMessage.Text;

					CChatDataController.Instance.SendChatMessage(cChatMessage);

					richTxtBxChatMessage.Clear();
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);
			}
		}
		
		private void btnSendMessage_Click(object sender, EventArgs e)
		{
			SendMessage();
		}

		private void ShowMessage(string strMessage)
		{
			// Marshals to the UI thread before the label is touched.
			if (sStripChat.InvokeRequired)
			{
				sStripChat.BeginInvoke((MethodInvoker)delegate { ShowMsg(strMessage); });
			}
			else
			{
				ShowMsg(strMessage);
			}
		}

		private void ShowMsg(string strMessage)
		{
			// A non-empty message shows the label, and an empty one hides and clears it.
			if (strMessage.Length > 0)
			{
				if (!ttssLblMessage.Visible)
				{
					ttssLblMessage.Visible = true;
				}

				ttssLblMessage.Text = strMessage;
			}
			else
			{
				if ((strMessage.Length <= 0) && (ttssLblMessage.Visible))
				{
					ttssLblMessage.Text = string.Empty;
					ttssLblMessage.Visible = false;
				}
			}
		}

		public void UpdatePeriodData(ChatDataTransferResponce сSrvResponse)
        {
			int nCount = 0;

			// The controller calls from its own thread; the merge and the grid's reads share
			// dsChatData, so the update runs on the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke(new HasChatNewMessagesDelegate(UpdatePeriodData), new object[] { сSrvResponse });
				return;
			}

			// Each response clears the status text, even one that carries no messages.
			ShowMessage(string.Empty);

			if ((сSrvResponse == null) || (сSrvResponse.lstChatMessagesResponces == null) || (сSrvResponse.lstChatMessagesResponces.Count <= 0))
			{	
				return;
			}

			// One response can hold tables for several receivers, and only the one matching this
			// window is merged.
			foreach (ChatMessagesResponce сSrvMsgResponce in сSrvResponse.lstChatMessagesResponces)
			{
				if (сSrvMsgResponce.ReceiverArmID == strReceiverArmID)
				{
					if ((сSrvMsgResponce.ChatMessagesDataTable != null) && (сSrvMsgResponce.ChatMessagesDataTable.Rows.Count > 0))
					{
						// The merge is locked on the rows' SyncRoot. The count is read inside the
						// same lock so it matches the table just merged.
						lock (dsChatData.ChatMessages.Rows.SyncRoot)
						{
							nLastMessagesID = сSrvMsgResponce.LastMessageID;
							dsChatData.ChatMessages.Merge(сSrvMsgResponce.ChatMessagesDataTable);
                            // The count is taken from the sorted binding source, which is what the
                            // virtual grid reads rows from.
                            nCount = bindSrcСhatMessages.Count;
                        }

						if (dtgViewChat.InvokeRequired)
                        {
                            dtgViewChat.BeginInvoke(new UpdateDataGridDelegate(UpdateDataGrid), new object[] { nCount });
                        }
                        else
                        {
                            UpdateDataGrid(nCount);
                        }
                    }

                    // The ID is stored and reported even when the table is empty, so the next
                    // subscription starts from it.
                    nLastMessagesID = сSrvMsgResponce.LastMessageID;
					CChatDataController.Instance.UpdateChatLastMessageID(strReceiverArmID, сSrvMsgResponce.LastMessageID);
				}
			}
		}

		private void UpdateDataGrid(int nCount)
        { 
			// In virtual mode RowCount alone sets how many rows exist. VirtualInvalidate makes the
			// grid fetch the cells again through VirtualBindingSource.
			dtgViewChat.RowCount = nCount;
            dtgViewChat.VirtualInvalidate();

			if (nCount > 0)
			{
				dtgViewChat.FirstDisplayedScrollingRowIndex = 0;
				dtgViewChat.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders);

				// Widening and then restoring the date column leaves its width unchanged but
				// changes it twice, which makes the grid lay out again after the row resize.
				dtgColCreateDate.Width += 1;
				dtgColCreateDate.Width -= 1;
			}
		}

		private void tsBtnAllOnToday_Click(object sender, EventArgs e)
		{
			// Subscribes from -1 instead of nLastMessagesID, which itself is left unchanged here.
			CChatDataController.Instance.SubscribeForChatMessages(this, strReceiverArmID, -1);
		}

		private void dtgViewChat_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if ((e.RowIndex >= 0) && (bindSrcСhatMessages.Count > 0) && (e.RowIndex < bindSrcСhatMessages.Count))
			{
				DataRowView rowView = (DataRowView)bindSrcСhatMessages[e.RowIndex];

				if (rowView != null)
				{
					// Rows addressed to this window's receiver are drawn gray. The match ignores
					// case.
					if (rowView["MsgReceiver"].ToString().Equals(strReceiverArmID, StringComparison.OrdinalIgnoreCase))
					{
						e.CellStyle.ForeColor = Color.Gray;
					}
				}
			}
		}

		private void dtgViewChat_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			DataGridView dtgViewCell = sender as DataGridView;

			if (dtgViewCell != null)
			{	
				if (e.Button == MouseButtons.Right)
				{
					if ((e.ColumnIndex != (-1)) && (e.RowIndex != (-1)))
					{
						// A right click moves the current cell to the clicked row, so the context
						// menu's copy and quote act on that row.
						dtgViewCell.CurrentCell = dtgViewCell.Rows[e.RowIndex].Cells[e.ColumnIndex];
					}
				}
			}
		}

		private void tsMiCopy_Click(object sender, EventArgs e)
		{
			if ((dtgViewChat.CurrentCell != null) && (dtgViewChat.CurrentCell.Value != null))
			{
				if (bindSrcСhatMessages.Count > 0)
				{
					// The whole ChatMessage text of the current row is copied, whichever column
					// was clicked.
					DataRowView currRowView = dtgViewChat.DataRowViewCurrent;

					if (currRowView != null)
					{
						Clipboard.SetDataObject(currRowView["ChatMessage"].ToString(), false);
					}
				}
			}
		}

		private void tsMidQuotes_Click(object sender, EventArgs e)
		{
			if (bindSrcСhatMessages.Count > 0)
			{
				DataRowView currRowView = dtgViewChat.DataRowViewCurrent;

				if (currRowView != null)
				{
					// A message "hi" is appended as " hi " wrapped in double quotes, followed by a
					// newline.
					richTxtBxChatMessage.AppendText(string.Format("\" {0} \"{1}", currRowView["ChatMessage"], Environment.NewLine));
				}
			}
		}

		private void tsBtnFromArc_Click(object sender, EventArgs e)
		{
			using (FrmChatArc frmChatArc = new FrmChatArc(strReceiverArmID)) 
			{
				// The archive dialog's title gets this window's title appended.
				frmChatArc.Text += this.Text;

				if (frmChatArc.ShowDialog(this) == DialogResult.OK)
				{
					richTxtBxChatMessage.AppendText(frmChatArc.strQuotes);
				}
			}
		}

		private void tBtnAutoFit_Click(object sender, EventArgs e)
		{
			if (dtgViewChat.SelectedRows.Count > 0)
            {
				dtgViewChat.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders);

				dtgColCreateDate.Width += 1;
				dtgColCreateDate.Width -= 1;
			}
		}

		private void btnRichTxtClear_Click(object sender, EventArgs e)
		{
			richTxtBxChatMessage.Clear();
		}

		private void FrmChat_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so Ctrl+Enter reaches this handler even while the
			// rich text box has focus.
			if ((e.Control == true) && (e.KeyCode == Keys.Enter))
			{
				SendMessage();
				e.Handled = true;
			}
		}       
	}
}
