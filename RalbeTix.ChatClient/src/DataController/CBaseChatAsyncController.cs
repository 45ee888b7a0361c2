using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data;

namespace RalbeTix.ChatClient.DataController
{
	public delegate void HasChatNotReadingMessagesDelegate(ChatDataTransferResponce cSrvResponse);
	public delegate void IsHasChatNotReadingMessagesDelegate(bool isHasChats);
	public delegate void HasChatNewMessagesDelegate(ChatDataTransferResponce cSrvResponse);
	public delegate void HasChatNewConnectionDelegate(ChatDataTransferResponce cSrvResponse);
	public delegate void ShowMessageDelegate(string strMessage);

	public abstract class CBaseChatAsyncController
	{
		#region Delegate for request async server data and async callback data

		public delegate ChatDataTransferResponce RequestCompleteRequestDelegate(ChatDataTransferRequest cRequest);

		#endregion

		#region Events for outher listeners

		public event HasChatNotReadingMessagesDelegate evtHasNotReadingMsg;
		public event IsHasChatNotReadingMessagesDelegate evtIsHasNotReadingMsg;
		public event HasChatNewMessagesDelegate evtHasNewChatMessages;
		public event HasChatNewConnectionDelegate evtHasNewConnections;
		public event ShowMessageDelegate evtShowMessage;

		#endregion

		#region Protected members
        
		protected bool bIsUseChatCallBack = Properties.Settings.Default.IsUseChatCallBack;
        protected readonly object objSyncRoot = new object();
        protected string strArmID = Properties.Settings.Default.ArmID;
            
		protected ChatDataTransferResponce сResponseСurrent = null;
		protected CChatRequestsHolder cBufferForRequestsHolder = new CChatRequestsHolder();
		protected CChatRequestsHolder cRequestsHolder = new CChatRequestsHolder();
		private ChatDataTransferRequest сRequest = new ChatDataTransferRequest();
		protected bool bIsStarted = false;

		#endregion

		#region Async request and async callback variables
	
		private static IAsyncResult iaResultGetData = null;

		private static RequestCompleteRequestDelegate dltCompleteRequest;
		#endregion
		#region Properties

		public CChatRequestsHolder BufferForRequestsHolder
		{
			get { return cBufferForRequestsHolder; }
		}

		public CChatRequestsHolder RequestsHolder
		{
			get { return cRequestsHolder; }
		}

		public bool IsStarted
		{
			get { return bIsStarted; }
		}


		#endregion

		public CBaseChatAsyncController()
		{}

		/// <summary>
		/// Init controller
		/// </summary>
		/// <param name="strArmID">Current arm id (Client id)</param>
		/// <param name="strBrokerID">Broker  id</param>
		/// <param name="bIsUseCallback">Is use callback mechanism</param>
		public virtual void InitAsyncController(string strArmID, string strBrokerID, bool bIsUseCallback)
		{
			this.strArmID = strArmID;
			this.bIsUseChatCallBack = bIsUseCallback;
		}

		public virtual void StartController(int nTimerInterval){}

		public virtual void RefreshController(){}

		public virtual void ExitController(){}


		public virtual void WaitOne()
		{}


		#region Protected methods

		public ChatDataTransferResponce CurrentResponce
		{
			get
			{
				lock (objSyncRoot)
				{
					if (сResponseСurrent == null)
						return new ChatDataTransferResponce();
					else
						return сResponseСurrent;
				}
			}
			set
			{
				lock (objSyncRoot)
				{
					сResponseСurrent = value;
				}
			}
		}

		protected bool IsChatDataTransferResponceEmty(ChatDataTransferResponce cResponce)
		{
            lock (cResponce)
            {
                return (cResponce.lstChatNotReadingMsgCount == null || cResponce.lstChatNotReadingMsgCount.Count <= 0)
                      && (cResponce.lstChatMessagesResponces == null || cResponce.lstChatMessagesResponces.Count <= 0)
                      && (cResponce.ChatClients == null || cResponce.ChatClients.ChatClientsTable == null || cResponce.ChatClients.ChatClientsTable.Rows.Count <= 0)
                      && (cResponce.ChatClients == null || cResponce.ChatClients.OnLineClientsTable == null);
            }
		}

		protected virtual int GetChatMessagesDataListeresCount()
		{
            if (evtHasNewChatMessages == null)
                return 0;

			return evtHasNewChatMessages.GetInvocationList().Length;
		}

		/// <summary>
		/// Method for show message to the users
		/// </summary>
		/// <param name="strMessage">message</param>
		protected virtual void ShowMessage(string strMessage)
		{
			if (evtShowMessage != null)
			{
				evtShowMessage(strMessage);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(strMessage);
			}
		}

		protected virtual void NewChatMessagesReseived(ChatDataTransferResponce cSrvResponse)
		{
			if (evtHasNewChatMessages != null)
			{
				evtHasNewChatMessages(cSrvResponse);
			}
		}

		protected virtual void NewChatConnectionsReseived(ChatDataTransferResponce cSrvResponse)
		{
			if (evtHasNewConnections != null)
			{
				evtHasNewConnections(cSrvResponse);
			}
		}

		protected virtual void NewChatNotReadingMsgReseived(ChatDataTransferResponce cSrvResponse)
		{
			if (evtHasNotReadingMsg != null)
			{
				evtHasNotReadingMsg(cSrvResponse);
			}
		}

		protected virtual void DataProcessing()
		{
			if (bIsUseChatCallBack)
			{
				GetChatDataAsync();
			}
			else
			{
				GetChatDataSync();
			}
		}

		protected void GetChatDataSync()
		{

		    try
		    {
                ChatDataTransferResponce cSrvResponce = null;
		        ChatDataTransferRequest cRequest = null;
                if (CChatDataController.Instance.SvcClient == null)
                    return;

                try
		        {
		            if (!cBufferForRequestsHolder.IsEmpty)
		            {
		                lock (cBufferForRequestsHolder.SyncRoot)
		                {
		                    cRequestsHolder.Add(cBufferForRequestsHolder);
		                    cBufferForRequestsHolder.ClearALL();
		                }
		            }

                    //Cчитывание с сервера непрочитанных сообщений и on-line пользователей
                    cRequest = cRequestsHolder.GetRequestForServer(strArmID);
                    cSrvResponce = CChatDataController.Instance.GetChatPeriodData(cRequest);
		        }
		        catch (Exception ex)
		        {
		            cSrvResponce = null;
                    string msg = string.Format(@"{0}: {1}", DateTime.Now.ToString(), ex.Message);
                    ShowMessage(msg);
		        }

		        if (cSrvResponce != null)
                {
                    lock (objSyncRoot)
		            {
                        CurrentResponce = cSrvResponce;
		            }
                    ChatDataProcessing(CurrentResponce);
                }
		    }
		    catch (Exception ex)
		    {
                lock (this)
                {
                    if (CurrentResponce.ChatClients != null)
                        cRequestsHolder.LastUpdateOnLineDate = CurrentResponce.ChatClients.LastUpdateOnLineDate;
                }
                string msg = string.Format(@"{0}: CChatAsyncController DoWork: {1}", DateTime.Now.ToString(), ex.Message);
                ShowMessage(msg);
		    }
		}

		private int GetCountNotReadingMessage(ChatDataTransferResponce cSrvResponce)
		{
			int nResult = 0;
			if (cSrvResponce.lstChatNotReadingMsgCount != null && cSrvResponce.lstChatNotReadingMsgCount.Count > 0)
			{
				foreach (CChatNotReadingMsgCount cResponse in cSrvResponce.lstChatNotReadingMsgCount)
				{
					if (cResponse.NotReadingMsgCountTable != null)
					{
						object objCount = cResponse.NotReadingMsgCountTable.Compute("SUM(MessageCount)", "(IsNull(MessageCount, 0) > 0)");
						if (objCount != null && !Convert.IsDBNull(objCount))
						{
                            nResult += Convert.ToInt32(objCount);
						}
					}
				}
			}
			return nResult;
		}


		#endregion

		#region Async data controll methods

		/// <summary>
		///  Init method for async server request
		/// </summary>
		public void InitAsyncRequest()
		{
			dltCompleteRequest = CChatDataController.Instance.GetChatPeriodData;
		}

		/// <summary>
		/// Async call to request data from server
		/// </summary>
		public void GetChatDataAsync()
		{
			try
			{
                if (CChatDataController.Instance.SvcClient == null)
                    return;

                /// <summary>
                /// Переносим данные из кеширующего буфера в основной буфер
                /// </summary>                
                if (!cBufferForRequestsHolder.IsEmpty)
                {
                    lock (cBufferForRequestsHolder.SyncRoot)
                    {
                        cRequestsHolder.Add(cBufferForRequestsHolder);
                        cBufferForRequestsHolder.ClearALL();
                    }
                }

                //Cчитывание с сервера непрочитанных сообщений и on-line пользователей
                ChatDataTransferRequest cRequest = cRequestsHolder.GetRequestForServer(strArmID);
                if (dltCompleteRequest == null)
                {
                    dltCompleteRequest = CChatDataController.Instance.GetChatPeriodData;
                }
                iaResultGetData = dltCompleteRequest.BeginInvoke(cRequest, GetDataAsyncComplete, dltCompleteRequest);
                
			}
			catch(SocketException ex)
			{
                System.Diagnostics.Trace.WriteLine("CBaseChatAsyncController.GetDataAsync SocketException " + ex.Message);
			}
            catch (Exception ex)
            {
				try
				{
					if( evtShowMessage != null )
					{
						evtShowMessage( DateTime.Now.ToString() + " CBaseChatAsyncController.GetDataAsync: " + ex.Message );
					}
				}
				catch(Exception ex1)
				{
					System.Diagnostics.Trace.WriteLine( " CBaseChatAsyncController.GetDataAsync: " + ex1.Message );
				}
			}
		}

		/// <summary>
		/// Async callback from server request
		/// </summary>
		/// <param name="result">Async result</param>
		private void GetDataAsyncComplete(IAsyncResult result)
		{
			try
			{
                ChatDataTransferResponce cSrvResponce = dltCompleteRequest.EndInvoke(result);
                if (cSrvResponce != null)
                {
                    ChatDataProcessing(cSrvResponce);
                }

			}
			catch(SocketException ex)
			{
				if( evtShowMessage != null )
				{
					evtShowMessage( "CBaseChatAsyncController.GetDataAsyncComplete: SocketException " + ex.Message );
				}
			}
            catch (Exception ex)
            {
				try
				{
					if( evtShowMessage != null )
					{
						evtShowMessage( DateTime.Now.ToString() + " CBaseChatAsyncController.GetDataAsyncComplete: " + ex.Message );
					}
				}
				catch(Exception ex1)
				{
					System.Diagnostics.Trace.WriteLine(" CBaseChatAsyncController.GetDataAsyncComplete: " + ex1.Message );
				}
			}
		}
        #endregion


        #region Private methods

        private void ChatDataProcessing(ChatDataTransferResponce cSrvResponce)
        {
            if (cSrvResponce != null)
            {
                if (!cSrvResponce.IsSuccess)
                {
                    string strMessage = !string.IsNullOrEmpty(cSrvResponce.strServerMessage) ? cSrvResponce.strServerMessage : "Помилка отримання даних !";
                    ShowMessage(strMessage);
                }

                // Callbacks may complete at once: each processes its own response, and the
                // shared copy is set under a lock that is not replaced.
                lock (objSyncRoot)
                {
                    CurrentResponce = cSrvResponce;
                }

                if (!IsChatDataTransferResponceEmty(cSrvResponce))
                {
                    if (cSrvResponce.lstChatNotReadingMsgCount != null && cSrvResponce.lstChatNotReadingMsgCount.Count > 0)
                    {
                        if (evtHasNotReadingMsg != null)
                        {
                            NewChatNotReadingMsgReseived(cSrvResponce);
                        }

                        if (evtIsHasNotReadingMsg != null && evtIsHasNotReadingMsg.GetInvocationList().Length != 0)
                        {
                            evtIsHasNotReadingMsg.Invoke(true);
                        }
                    }
                    else
                    {
                        if (evtHasNotReadingMsg != null)
                        {
                            NewChatNotReadingMsgReseived(cSrvResponce);
                        }

                        if (evtIsHasNotReadingMsg != null && evtIsHasNotReadingMsg.GetInvocationList().Length != 0)
                        {
                            evtIsHasNotReadingMsg.Invoke(false);
                        }
                    }


                    if (cSrvResponce.ChatClients != null &&
                        ((cSrvResponce.ChatClients.OnLineClientsTable != null && cSrvResponce.ChatClients.OnLineClientsTable.Rows.Count >= 0)
                        || (cSrvResponce.ChatClients.ChatClientsTable != null && cSrvResponce.ChatClients.ChatClientsTable.Rows.Count >= 0))
                        )                    
                    {
                        NewChatConnectionsReseived(cSrvResponce);
                    }

                    if (cSrvResponce.lstChatMessagesResponces != null && cSrvResponce.lstChatMessagesResponces.Count > 0)
                    {
                        NewChatMessagesReseived(cSrvResponce);
                    }

                    lock (cRequestsHolder)
                    {
                        if (cSrvResponce.ChatClients != null && cSrvResponce.ChatClients.OnLineClientsTable != null)
                        {
                            cRequestsHolder.LastUpdateOnLineDate = cSrvResponce.ChatClients.LastUpdateOnLineDate;
                        }

                        if (cSrvResponce.ChatClients != null && cSrvResponce.ChatClients.ChatClientsTable != null)
                        {
                            cRequestsHolder.IsGetChatClients = false;
                        }
                    }
                }
            }
        }

        #endregion        
	}
}
