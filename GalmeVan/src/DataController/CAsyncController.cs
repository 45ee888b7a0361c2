/*
 * Runs one background STA thread that polls the server for trade data, paces the calls to a set
 * interval and raises events when the trade step moves on. StartController starts the thread once
 * and later only wakes it. RefreshController and ExitController change the shared step and exit
 * state and then signal evtStop. Each pass moves buffered requests into the working holder, sends
 * them with the last confirmed step and compares the reply's session number, session state and
 * step with the stored ones to choose between resetting and publishing. The step fields are
 * changed under objSyncRoot because the worker and RefreshController callers both write them.
 */
using System;
using System.ServiceModel;
//
using System.Threading;
using System.Net.Sockets;
//
using GalmeVan.Properties;
using GalmeVan.IFuture;
using GalmeVan.DataServiceDuplex;

namespace GalmeVan.DataController
{
    public class CAsyncController : CBaseController
    {
        #region Private & Protected Fields
        /// <summary>
        /// Set by ExitController and read by the worker after each wait or sleep.
        /// </summary>
        bool bCloseApp = false;
        readonly Thread cThread = null;
        /// <summary>
        /// Created signaled, so the first wait returns at once. Being auto-reset, each Set releases
        /// only one wait, either the worker's or a caller of WaitOne.
        /// </summary>
        AutoResetEvent evtStop = new AutoResetEvent(true);
        /// <summary>
        /// Last step the server confirmed, sent as the base of each request. It stays -1 until the
        /// first step arrives, and the loop paces its calls only while it is 0 or more.
        /// </summary>
        long nTradeStepNumCurrent = -1;
        /// <summary>
        /// Copy of the session number, written only when the server reports a new session.
        /// </summary>
        long nTradeSessionNumCurrent = -1;
        private DataTransferRequest сRequest = new DataTransferRequest();
        #endregion Private Fields

        #region Constructors
        public CAsyncController()
        {
            nTradeStepNum = -1;
            // The thread is only created here and is started by StartController. Background status
            // keeps it from holding the process open, and the STA apartment must be set before
            // Start.
            cThread = new Thread(new ParameterizedThreadStart(DoWork));
            cThread.IsBackground = true;
            cThread.SetApartmentState(ApartmentState.STA);
        }
        #endregion

        #region Overrided Methods
        public override void StartController(int nTimerInterval)
        {
            if (cThread == null)
                return;
            // Each start clears the step so the next poll fetches full data.
            nTradeStepNum = -1;
            // A live thread is only woken, because Start may not be called twice on the same
            // Thread.
            if ( cThread.IsAlive )
            {
                evtStop.Set();
                return;
            }
            // bIsStarted also blocks a restart after the thread has ended on exit, since IsAlive
            // is then false again.
            if (bIsStarted == false)
            {
                cThread.Start(nTimerInterval);                
                if(bIsStarted == false)
                    bIsStarted = true;
            }
        }

        public override void RefreshController(int nTradeStep)
        {
            lock (objSyncRoot)
            {
                // Keeps the last non-negative step as the base for the next request. For example,
                // with the step at 5, RefreshController(-2) leaves the base at 5 and the requested
                // step at -2.
                if (nTradeStepNum >= 0)
                    nTradeStepNumCurrent = nTradeStepNum;

                nTradeStepNum = nTradeStep;
            }
            evtStop.Set();
        }

        /// <summary>
        /// The thread checks bCloseApp after each wait or sleep, so it may finish the request in
        /// progress before it exits. The flag is set before the thread is woken.
        /// </summary>
        public override void ExitController()
        {
            bCloseApp = true;
            evtStop.Set();
        }

        public override void WaitOne()
        {
            evtStop.WaitOne();
        }
        #endregion Overrided Methods
       
        #region Private Methods

        /// <summary>
        /// Runs until bCloseApp is seen. A pass polls at most once and then sleeps out the rest of
        /// the interval or waits on evtStop.
        /// </summary>
        private void DoWork(object objInterval)
        {
            cThread.IsBackground = true;

            // objInterval is the boxed interval in milliseconds passed by StartController.
            int nPeriodInterval = Convert.ToInt32(objInterval);
            System.DateTime dtStartRequestTime = DateTime.Now;

            while (true)
            {
                if (bCloseApp)
                    return;
                try
                {
                    DataTransferResponce cResponceFromSvr = null;
                    // Without a service client the thread waits to be woken (login, refresh)
                    // instead of ending: StartController starts it only once.
                    if (CDataController.Instance.SvcClient == null)
                    {
                        evtStop.WaitOne();
                        continue;
                    }
                    try
                    {
                        // The copy and the clear run under one lock against other code that locks
                        // the same SyncRoot, so requests added between them are not dropped.
                        if (!cBufferForRequestsHolder.IsEmpty)
                        {
                            lock (cBufferForRequestsHolder.SyncRoot)
                            {
                                cRequestsHolder.Add(cBufferForRequestsHolder);
                                cBufferForRequestsHolder.ClearALL();
                            }
                        }
                        // The holder builds the request from the base step, and the step the
                        // caller asked for is then written into it.
                        DataTransferRequest request = cRequestsHolder.GetRequestForServer(strArmID, strBrokerID, nTradeStepNumCurrent);
                        lock (request)
                        {
                            request.nTradeStepNum = nTradeStepNum;
                        }
                        cResponceFromSvr = CDataController.Instance.GetPeriodData(request);
                    }
                    catch (System.Exception ex)
                    {
                        // A failed call becomes a null reply, so the pacing branch below still
                        // runs and the thread goes on.
                        cResponceFromSvr = null;
                        string strMsg = string.Format("{0}: {1}", DateTime.Now.ToString(), ex.Message);
                        ShowMessage(strMsg);
                    }
                    if (cResponceFromSvr != null)
                    {
                        if (string.IsNullOrEmpty(cResponceFromSvr.strBrokerMessage) == false)
                        {
                            NewBrokerMessage(cResponceFromSvr.strBrokerMessage);
                            ShowMessage(cResponceFromSvr.strBrokerMessage);
                        }
                        if (cResponceFromSvr.bIsSuccess == false)
                        {
                            string strErrorMsg = !string.IsNullOrEmpty(cResponceFromSvr.strMessage) ? cResponceFromSvr.strMessage : "Помилка отримання даних !";
                            ShowMessage(strErrorMsg);
                        }

                        // A new session makes every stored step stale. Successful gates get last
                        // ID -1 and the step is reset, so the next poll starts over.
                        if (nTradeSesionNum != cResponceFromSvr.nTradeSessionNum)
                        {
                            if (cResponceFromSvr.lstGateDataResponse != null && cResponceFromSvr.lstGateDataResponse.Count > 0)
                            {
                                foreach (GateDataResponse cGateDataResponce in cResponceFromSvr.lstGateDataResponse)
                                {
                                    if (cGateDataResponce.bIsSuccess)
                                    {
                                        CBaseController.SubscribeForLastID(cGateDataResponce.ExchMessageNumber, -1);
                                    }
                                }
                            }
                            nTradeStepNum = -1;
                            nTradeSessionNumCurrent = nTradeSesionNum = cResponceFromSvr.nTradeSessionNum;
                            nTradeSessionState = cResponceFromSvr.nTradeSessionState;
                        }
                        else if (nTradeSessionState != cResponceFromSvr.nTradeSessionState)
                        {
                            nTradeSessionState = cResponceFromSvr.nTradeSessionState;

                            if (cResponceFromSvr.lstGateDataResponse != null && cResponceFromSvr.lstGateDataResponse.Count > 0)
                            {
                                foreach (GateDataResponse cGateDataResponce in cResponceFromSvr.lstGateDataResponse)
                                {
                                    if (cGateDataResponce.bIsSuccess)
                                    {
                                        CBaseController.SubscribeForLastID(cGateDataResponce.ExchMessageNumber, -1);
                                    }
                                }
                            }
                            nTradeStepNum = -1;
                        }
                        else
                        {
                            // A reply only counts as new data when its step differs from the one
                            // asked for.
                            if (cResponceFromSvr.nTradeStepNum != nTradeStepNum)
                            {
                                // дані прийшли
                                lock (CurrentResponce)
                                {
                                    CurrentResponce = cResponceFromSvr;
                                    if (cResponceFromSvr.bIsSuccess == false)
                                        ShowMessage(cResponceFromSvr.strMessage);
                                }
                                // повідомляємо слухачів, що прийшли нові дані
                                if (IsDataTransferResponceEmty(cResponceFromSvr) == false || GetDataListeresCount() > 0)
                                {
                                    if (CurrentResponce.lstGateDataResponse != null && CurrentResponce.lstGateDataResponse.Count > 0)
                                    {
                                        foreach (GateDataResponse cGateDataResponce in CurrentResponce.lstGateDataResponse)
                                        {
                                            if (cGateDataResponce.bIsSuccess)
                                            {
                                                // Stores each successful gate's last ID under its
                                                // message type, so GetLastID returns it.
                                                CBaseController.SubscribeForLastID(cGateDataResponce.ExchMessageNumber, cGateDataResponce.LastId);
                                            }
                                        }
                                    }
                                    NewFutureDataReseived(CurrentResponce);
                                }

                                lock (objSyncRoot)
                                {
                                    // A forced refresh (-2, asked while this poll was in flight)
                                    // keeps the step at -1: the next poll fetches full data.
                                    if (nTradeStepNum >= -1)
                                        nTradeStepNumCurrent = nTradeStepNum = cResponceFromSvr.nTradeStepNum;
                                    else
                                        nTradeStepNum = -1;
                                }
                                // The holder is given the new step so that its later requests
                                // build on it.
                                lock (cRequestsHolder)
                                {
                                    cRequestsHolder.SetTradeStep(cResponceFromSvr.nTradeStepNum);
                                }
                            }
                            // Example: with a 1000 ms interval and a 300 ms call, the thread
                            // sleeps 700 ms. If 995 ms have passed, the 5 ms left are not slept.
                            if (nTradeStepNumCurrent >= 0)
                            {
                                TimeSpan cCurrentSpan= DateTime.Now - dtStartRequestTime;

                                int iSleepTime = nPeriodInterval - (int)cCurrentSpan.TotalMilliseconds;
                                if (iSleepTime > 10)
                                    Thread.Sleep(iSleepTime);
                                if (bCloseApp)
                                    break;
                                dtStartRequestTime = DateTime.Now;
                            }
                        }
                    }
                    else if (nTradeStepNumCurrent >= 0)
                    {
                        TimeSpan cCurrentSpan = DateTime.Now - dtStartRequestTime;

                        int iSleepTime = nPeriodInterval - (int)cCurrentSpan.TotalMilliseconds;
                        if (iSleepTime > 10)
                            Thread.Sleep(iSleepTime);
                        if (bCloseApp)
                            break;
                        dtStartRequestTime = DateTime.Now;
                    }
                    // Without pending requests the thread blocks until StartController,
                    // RefreshController or ExitController signals.
                    if (cRequestsHolder.IsEmpty)
                    {
                        evtStop.WaitOne();
                        if (bCloseApp)
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    // After any error the step is cleared, so the next poll asks for full data.
                    nTradeStepNum = -1;
                    string strMsg = string.Format("{0}: CAsyncController DoWork: {1}", DateTime.Now.ToString(), ex.Message);
                    ShowMessage(strMsg);
                }
            }
        }
        #endregion Private Methods
    }
}
