using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalmeVan
{
    /// <summary>
    /// Shared state of the terminal: the message log list and the main window.
    /// </summary>
    public static class CCommon
    {
        private static readonly object objSyncRoot = new object();
        public static List<LogMessage> lstClassesMessageLog;
        public static Form AlbeZoMainForm { get; set; }

        [DllImport("user32.dll")]
        public static extern int SetParent(int hWndChild, int hWndNewParent);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// The window in the foreground; off Windows (no user32) the active form of the program.
        /// </summary>
        public static IntPtr GetForegroundWnd()
        {
            try
            {
                return GetForegroundWindow();
            }
            catch (Exception)
            {
                Form frm = Form.ActiveForm;
                return frm == null ? IntPtr.Zero : frm.Handle;
            }
        }

        /// <summary>
        /// Before the main window creates the list, messages collect in LogMessage's own list.
        /// </summary>
        public static void AddMessageToLog(string strMessage)
        {
            lock (objSyncRoot)
            {
                (lstClassesMessageLog ?? LogMessage.GetList()).Add(new LogMessage(strMessage));
            }
        }
    }

    public class LogMessage
    {
        private static readonly List<LogMessage> lstMessages = new List<LogMessage>();
        private readonly string strMessage;

        public LogMessage(string strMessage)
        {
            this.strMessage = string.Format("{0} - {1}", DateTime.Now, strMessage);
        }

        public string LogMessageString
        {
            get { return strMessage; }
        }

        /// <summary>
        /// The messages received before the main window took over the log (during login).
        /// </summary>
        public static List<LogMessage> GetList()
        {
            return lstMessages;
        }
    }
}
