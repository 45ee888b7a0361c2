using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace GalmeVan {
    /// <summary>
    /// Adds a message to the in-app list and appends it with a timestamp to the log file. Any
    /// failure ends in Trace, so this never throws to the caller.
    /// </summary>
    public static class CLogger {

        public static readonly object objSyncRoot = new object();
        public static readonly string strFileName = GalmeVan.Properties.Settings.Default.LogFileName;

        public static void WriteToLog(string strLog) {
            try { 
                try { 
                    CCommon.AddMessageToLog(strLog);
                }
                catch (Exception e) {
                    // If adding to the list fails, the error text goes into the file line instead.
                    strLog = strLog + " " + e.Message;
                }
                string strPpathTolog = Path.GetDirectoryName(strFileName);
                // When the directory is missing, the file write is skipped with no error.
                if (Directory.Exists(strPpathTolog)) {
                    lock (objSyncRoot) {
                        using (StreamWriter sw = File.AppendText(strFileName)) {
                            sw.WriteLine(DateTime.Now + " - " + strLog);
                            sw.Close();
                        }
                    }
                }
            } 
            catch (Exception e) {
                string strError = e.Message;

                try {
                    CCommon.AddMessageToLog(strError);
                }
                catch (Exception ex) {
                    strError = strError + " " + ex.Message;
                }

                Trace.WriteLine(" -- WriteToLog -- " + strError);
            }
        }

    }
}
