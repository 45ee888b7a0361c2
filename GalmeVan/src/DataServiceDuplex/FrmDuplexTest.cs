/*
 * Provides a test window for the shared duplex controller. Its buttons call Subscribe, Unsubscribe
 * and SendClientData and show the client state, and server callbacks are printed to the message
 * box. The handler is attached to the controller's callback event on Load and detached on
 * FormClosing, so a closed form stops receiving callbacks.
 */
using System;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.DataServiceDuplex;
using RenroTec;

namespace GalmeVan.DataServiceDuplex
{
	public partial class FrmDuplexTest : Form
	{
		/// <summary>
		/// Static, so the last step number is shared by all open test forms.
		/// </summary>
		private static long nClientTradeStepNum;

		public FrmDuplexTest()
		{
			InitializeComponent();
		}

		private void PrintServerMessage(string strMsg)
		{
			// When called off the UI thread, the text is appended through Invoke.
			if (txtMessages.InvokeRequired)
			{
				txtMessages.Invoke(new MethodInvoker(delegate { txtMessages.AppendText("\n" + strMsg); }));
			}
			else
				txtMessages.AppendText("\n" + strMsg);
		}

		/// <summary>
		/// Negative numbers only log the text. For example, a callback carrying -1 prints its
		/// message but leaves the step box unchanged.
		/// </summary>
		public void CallbackDataProcessing(string str, long nCallbackData)
		{
			// Имее смысл последний присланный ИД изменения данных
			if (nCallbackData >= 0)
			{
				nClientTradeStepNum = nCallbackData;
				if (txtTradeStep.InvokeRequired)
				{
					txtTradeStep.Invoke(new MethodInvoker(delegate { txtTradeStep.Text = nClientTradeStepNum.ToString(); }));
				}
				else
					txtTradeStep.Text = nClientTradeStepNum.ToString();
			}
			PrintServerMessage(str);
		}

		private void btnSubscribe_Click(object sender, EventArgs e)
		{
			try
			{
				CDuplexController.Instance.Subscribe();
			}
			catch (InvalidOperationException iex)
			{
				MessageBox.Show(iex.Message);
			}
		}

		private void btnUnsubscribe_Click(object sender, EventArgs e)
		{
			try
			{
				CDuplexController.Instance.Unsubscribe();
			}
			catch (InvalidOperationException iex)
			{
				MessageBox.Show(iex.Message);
			}
		}

		private void btnSendData_Click(object sender, EventArgs e)
		{
            try
            {
                CDuplexController.Instance.SendClientData(-1);
            }
            catch (InvalidOperationException iex)
            {
                MessageBox.Show(iex.Message);
            }
		}

		private void FrmDuplexTest_Load(object sender, EventArgs e)
		{
			try
			{
				CDuplexController.Instance.evtClientCallbackProcessing += CallbackDataProcessing;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);
			}
		}

		private void FrmDuplexTest_FormClosing(object sender, FormClosingEventArgs e)
		{
			CDuplexController.Instance.evtClientCallbackProcessing -= CallbackDataProcessing;
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			// Reading DuplexClient may rebuild a client that is not open, so the state shown is
			// the one after that check.
			var client = CDuplexController.Instance.DuplexClient;

			MessageBox.Show(this, client.State.ToString());
		}
	}
}
