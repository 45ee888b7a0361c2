using System;
using System.Data.SqlTypes;
using System.ServiceModel;
using System.Diagnostics;
using System.Net.Sockets; 
//

using GalmeVan.Properties;
using GalmeVan.IFuture;
using GalmeVan.DataServiceDuplex;

namespace GalmeVan.DataController
{
    /// <summary>
    /// Server-driven controller: each duplex callback starts one asynchronous data request, and its
    /// reply runs through the same session and step rules as the polling controller.
    /// </summary>
    public class CCallbackController : CBaseController, IDisposable
    {
        #region Private Data
        /// <summary>
        /// Static, so all instances share one pending delegate and result.
        /// </summary>
        private static IAsyncResult iaResultGetData;
        public delegate DataTransferResponce RequestCompleteRequestDelegate(DataTransferRequest cRequest);
        private static RequestCompleteRequestDelegate dltCompleteRequest;
        /// <summary>
        /// Replies of overlapping requests are processed one at a time.
        /// </summary>
        private readonly object objProcessingSync = new object();
        #endregion Private Data

        #region Protected Methods
        public void InitAsyncRequest()
        {
            dltCompleteRequest = new RequestCompleteRequestDelegate(CDataController.Instance.GetPeriodData);
        }
        public void GetDataAsync()
        {
            try
            {
                if (CDataController.Instance.SvcClient == null)
                    return;

                if (!cBufferForRequestsHolder.IsEmpty)
                {
                    lock (cBufferForRequestsHolder.SyncRoot)
                    {
                        cRequestsHolder.Add(cBufferForRequestsHolder);
                        cBufferForRequestsHolder.ClearALL();
                    }
                }

                // Unlike the polling controller, this passes nTradeStepNum itself as the step.
                DataTransferRequest request = cRequestsHolder.GetRequestForServer(strArmID, strBrokerID, nTradeStepNum);
                lock (request)
                {
                    request.nTradeStepNum = nTradeStepNum;
                }
                AsyncCallback cb = new AsyncCallback(GetDataAsyncComplete);
               
                if (dltCompleteRequest == null)
                    dltCompleteRequest = new RequestCompleteRequestDelegate(CDataController.Instance.GetPeriodData);
                // The delegate is passed as the async state; completion calls EndInvoke on the
                // static field, which is the same delegate.
                iaResultGetData = dltCompleteRequest.BeginInvoke(request, cb, dltCompleteRequest);
            }
            catch(SocketException ex)
            {
                Trace.WriteLine("SocketException " + ex.Message);
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLogger.WriteToLog(DateTime.Now.ToString() + " DataServiceLayer GetContractDataAsync: " + ex.Message);
                }
                catch (System.Exception ex2)
                {
                    Trace.WriteLine(" DataServiceLayer GetContractDataAsync: " + ex2.Message);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; errors are only logged, not shown to the user.
        /// </summary>
        private void GetDataAsyncComplete(IAsyncResult result)
        {
            try
            {
                DataTransferResponce cSrvResponse = dltCompleteRequest.EndInvoke(result);
                if (cSrvResponse != null)
                    lock (objProcessingSync)
                        DataProcessing(cSrvResponse);
            }
            catch (SocketException ex)
            {
                CLogger.WriteToLog("CCallbackController.GetDataAsyncComplete: SocketException " + ex.Message);
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLogger.WriteToLog(DateTime.Now.ToString() + " CCallbackController.GetDataAsyncComplete: " + ex.Message);
                }
                catch (System.Exception ex2)
                {
                    Trace.WriteLine(" CCallbackController.GetDataAsyncComplete: " + ex2.Message);
                }
            }
        }
        #endregion Protected Methods

        /// <summary>
        /// Subscribes to the duplex callback in the constructor; Dispose removes it with a new
        /// delegate for the same method and instance, which matches by equality.
        /// </summary>
        public CCallbackController() : base()
        {
            CDuplexController.Instance.evtClientCallbackProcessing += new CallbackDataProcessingDelegate( GetData );
        }
        #region IDisposable Members
        public void Dispose()
        {
            CDuplexController.Instance.evtClientCallbackProcessing -= new CallbackDataProcessingDelegate(GetData);
            CDuplexController.Instance.CloseService();
        }
        #endregion
        /// <summary>
        /// Subscribe only when not yet started.
        /// </summary>
        public override void StartController(int nTimerInterval)
        {
            try
            {
                if(bIsStarted == false)
                {
                    CDuplexController.Instance.Subscribe();
                    bIsStarted = true;
                }
            }
            catch (System.Exception ex)
            {
                this.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stores the step and then sends a request at once, so the request uses this step.
        /// </summary>
        public override void RefreshController(int nTradeStep)
        {
            try
            {
                nTradeStepNum = nTradeStep;
                GetData( strArmID, nTradeStep);
            }
            catch (System.Exception ex)
            {
                this.ShowMessage(ex.Message);
            }
        }
        public override void ExitController()
        {
            try
            {
                CDuplexController.Instance.Unsubscribe();
                CDuplexController.Instance.CloseService();
            }
            catch (System.Exception ex)
            {
                this.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Both arguments are ignored; the request is built from the controller's own state.
        /// </summary>
        public void GetData(string strData, long nTradeStep)
        {
            GetDataAsync();
        }

        /// <summary>
        /// Blocking form of GetDataAsync: it runs on the caller's thread and processes the reply
        /// before returning.
        /// </summary>
        public void GetDataSync(string strData, long nTradeStep)
        {
            try
            {
                DataTransferResponce cResponceFromSvr = null; ;
                if (CDataController.Instance.SvcClient == null)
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
                    DataTransferRequest request = cRequestsHolder.GetRequestForServer(strArmID, strBrokerID, nTradeStepNum);
                    lock (request)
                    {
                        request.nTradeStepNum = nTradeStepNum;
                    }
                    cResponceFromSvr = CDataController.Instance.GetPeriodData(request);
                }
                catch (System.Exception ex)
                {
                    cResponceFromSvr = null;
                    string strMsg = string.Format("{0}: CCallbackController GetPeriodData: {1}", DateTime.Now.ToString(), ex.Message);
                    ShowMessage(strMsg);
                }
                if (cResponceFromSvr != null)
                    lock (objProcessingSync)
                        DataProcessing(cResponceFromSvr);
            }
            catch (System.Exception ex)
            {
                nTradeStepNum = -1;
                string strMsg = string.Format("{0}: CAsyncController DoWork: {1}", DateTime.Now.ToString(), ex.Message);
                ShowMessage(strMsg);
            }
        }

        #region Private Methods
        /// <summary>
        /// Same order as the polling loop: broker message, error text, then new session, then state
        /// change, then new step.
        /// </summary>
        private void DataProcessing(DataTransferResponce cSrvResponce)
        {
            if (cSrvResponce == null)
                return;
            try
            {
                if (string.IsNullOrEmpty(cSrvResponce.strBrokerMessage) == false)
                {
                    NewBrokerMessage(cSrvResponce.strBrokerMessage);
                    ShowMessage(cSrvResponce.strBrokerMessage);
                }
                if (cSrvResponce.bIsSuccess == false)
                {
                    string strErrorMsg = !string.IsNullOrEmpty(cSrvResponce.strMessage) ? cSrvResponce.strMessage : "Помилка отримання даних !";
                    ShowMessage(strErrorMsg);
                }

                // A new session resets every successful message type to -1 and the step to -1, so
                // the next request fetches full data.
                if (nTradeSesionNum != cSrvResponce.nTradeSessionNum)
                {
                    if (cSrvResponce.lstGateDataResponse != null && cSrvResponce.lstGateDataResponse.Count > 0)
                    {
                        foreach (GateDataResponse cGateDataResponce in cSrvResponce.lstGateDataResponse)
                        {
                            if (cGateDataResponce.bIsSuccess)
                            {
                                CBaseController.SubscribeForLastID(cGateDataResponce.ExchMessageNumber, -1);
                            }
                        }
                    }
                    nTradeStepNum = -1;
                    nTradeSesionNum = cSrvResponce.nTradeSessionNum;
                    nTradeSessionState = cSrvResponce.nTradeSessionState;
                }
                else if (nTradeSessionState != cSrvResponce.nTradeSessionState)
                {
                    nTradeSessionState = cSrvResponce.nTradeSessionState;
                    if (cSrvResponce.lstGateDataResponse != null && cSrvResponce.lstGateDataResponse.Count > 0)
                    {
                        foreach (GateDataResponse cGateDataResponce in cSrvResponce.lstGateDataResponse)
                        {
                            if (cGateDataResponce.bIsSuccess)
                            {
                                CBaseController.SubscribeForLastID(cGateDataResponce.ExchMessageNumber, -1);
                            }
                        }
                    }
                    nTradeStepNum = -1;
                }
                else if (cSrvResponce.nTradeStepNum > nTradeStepNum)
                {
                    // Only a later step is new data: a reply overtaken by a later one is stale.
                    // дані прийшли із сервера                  
                    lock (CurrentResponce)
                    {
                        CurrentResponce = cSrvResponce;
                        if (cSrvResponce.bIsSuccess == false)
                            ShowMessage(cSrvResponce.strMessage);
                    }

                    // повідомляємо слухачів, що прийшли нові дані
                    if (IsDataTransferResponceEmty(cSrvResponce) == false ||
                        GetDataListeresCount() > 0)
                    {
                        if (CurrentResponce.lstGateDataResponse != null && CurrentResponce.lstGateDataResponse.Count > 0)
                        {
                            foreach (GateDataResponse cGateDataResponce in CurrentResponce.lstGateDataResponse)
                            {
                                if (cGateDataResponce.bIsSuccess)
                                {
                                    CBaseController.SubscribeForLastID(cGateDataResponce.ExchMessageNumber, cGateDataResponce.LastId);
                                }
                            }
                        }
                        NewFutureDataReseived(CurrentResponce);
                    }

                    lock (objSyncRoot)
                    {
                        // Adopts the server's step unconditionally; the next request asks for
                        // changes after it.
                        nTradeStepNum = cSrvResponce.nTradeStepNum;
                    }
                    lock (cRequestsHolder)
                    {
                        cRequestsHolder.SetTradeStep(cSrvResponce.nTradeStepNum);
                    }
                }
            }
            catch (System.Exception ex)
            {
                nTradeStepNum = -1;
                string strMsg = string.Format("{0}: CCallbackController.DataProcessing: {1}", DateTime.Now.ToString(), ex.Message);
                ShowMessage(strMsg);
            }
        }
        #endregion Private Methods
    }
}
