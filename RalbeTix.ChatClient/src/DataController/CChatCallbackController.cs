using System;
using CommonInterfaces;
using RalbeTix.ChatClient.DataController.ChatDuplex;


namespace RalbeTix.ChatClient.DataController
{
    /// <summary>
    /// Controller for receiving data from server notifyable method
    /// </summary>
    public class CChatCallbackController : CBaseChatAsyncController, IDisposable
    {
        public CChatCallbackController()
		{            
            CChatDuplexController.Instance.evtChatCallbackProcessing += GetData;            
		}

        #region IDisposable Members

        public void Dispose()
        {
            CChatDuplexController.Instance.evtChatCallbackProcessing -= GetData;
            CChatDuplexController.Instance.CloseService();
        }
        #endregion

        #region Public methods

        public override void StartController(int nTimerInterval)
        {
            try
            {
                if (!bIsStarted)
                {              
                    CChatDuplexController.Instance.Subscribe();
                    bIsStarted = true;
                    return;
                }
                else
                {
                    bIsStarted = false;
                    ExitController();
                    CChatDuplexController.Instance.Subscribe();
                    bIsStarted = true;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        public override void RefreshController()
        {
            try
        	{
                GetData(strArmID, ExchDataType.FreeData);
        	}
        	catch(Exception ex)
        	{
                ShowMessage(ex.Message);
        	}
        }

        public override void ExitController()
		{
            try
            {
                CChatDuplexController.Instance.Unsubscribe();
                CChatDuplexController.Instance.CloseService();
            }
        	catch (Exception ex)
        	{
                ShowMessage(ex.Message);
        	}
        }

        #endregion

        #region Private methods

        public void GetData(string strArmID, ExchDataType sType)
        {
            DataProcessing();
        }
        
        #endregion        
    }

}
