using System;
using System.Threading;

namespace RalbeTix.ChatClient.DataController
{
    /// <summary>
    /// Async controller for periodocly call to the server by request
    /// </summary>
    public class CChatAsyncController : CBaseChatAsyncController
    {
        #region Private members

        private bool bCloseApp = false;
        
        private readonly Thread cThread;
        private AutoResetEvent evtStop = new AutoResetEvent(true);

        #endregion

        #region Public methods
        public CChatAsyncController()
		{
			if (cRequestsHolder == null)
			{
                cRequestsHolder = new CChatRequestsHolder();
			}

			cRequestsHolder.LastUpdateOnLineDate = DateTime.MinValue;
            cThread = new Thread(DoWork);
            cThread.IsBackground = true;
            cThread.SetApartmentState(ApartmentState.STA);
		}

		/// <summary>
		/// Start watching for new events
		/// </summary>
		/// <param name="nTimerInterval">Timer interval value</param>
		public override void StartController(int nTimerInterval)
		{
            if (cThread == null)
                return;

			if (cRequestsHolder == null)
			{
                cRequestsHolder = new CChatRequestsHolder();
			}

            cRequestsHolder.LastUpdateOnLineDate = DateTime.MinValue;

            if (cThread.IsAlive)
            {
                this.evtStop.Set();
            }
			else
			{
				if (bIsStarted) 
					return;

                cThread.Start(nTimerInterval);
				if(!bIsStarted)
				{
                    bIsStarted = true;
				}
			}
		}

		/// <summary>
		/// Send once request
		/// </summary>
		public override void RefreshController()
		{
            this.evtStop.Set();
		}

        /// <summary>
        /// Close method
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

		#endregion

        #region Private methods
        /// <summary>
        ///  thread method
        /// </summary>
        /// <param name="objInterval">interval (timeout for thread sleep)</param>
        private void DoWork(object objInterval)
        {
            cThread.IsBackground = true;

            int nTimerInterval = Convert.ToInt32(objInterval);
            DateTime dtStart = DateTime.Now;
            while (true)
            {
                if (bCloseApp)
                    return;
                DataProcessing();

                TimeSpan cTimerPeriod = (DateTime.Now - dtStart);

                int nSleepTime = nTimerInterval - (int)cTimerPeriod.TotalMilliseconds;
                if( nSleepTime > 10 )
                    evtStop.WaitOne(nSleepTime);

                if (bCloseApp)
                    return;


                dtStart = DateTime.Now;
            }
        }
        #endregion
    }
}
