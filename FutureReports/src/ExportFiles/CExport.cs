/*
 * Renders a report embedded as an RDLC resource from a DataSet and parameters into a file, then
 * can open that file. SaveRptAsFile sets up a ReportViewer, binds each DataSet table as a named
 * data source, applies parameters, renders to the requested format and writes the bytes to disk.
 * If the file should be shown, it is then opened through StartFileAssociatedApplication.
 * StartExcel opens a file by launching Excel.exe directly. All three methods catch exceptions and
 * report failure through a false return and an out message.
 */
using System;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using UIConfig;


namespace FutureReports.ExportFiles
{
    public class CExport
    {

        /// <summary>
        /// Render format names that a caller can pass to SaveRptAsFile as strRptType.
        /// </summary>
        public static string PDF = "PDF";
        public static string Excel = "Excel";
        /// <summary>
        /// Launches Excel.exe through the shell, with the file as its argument and the file's
        /// folder as the working directory. Returns true only if no error message was set.
        /// </summary>
        public static bool StartExcel(string strFileName, out string strExMsg)
        {
            strExMsg = string.Empty;
            bool bRetVal = false;
            Process proc = null;

            try
            {
                using (proc = new Process())
                {
                    ProcessStartInfo pri = new ProcessStartInfo();
                    pri.FileName = "Excel.exe";
                    pri.WorkingDirectory = Path.GetDirectoryName(strFileName);
                    // The path is wrapped in quotes so that a path containing spaces reaches Excel
                    // as a single argument.
                    pri.Arguments = "\"" + strFileName + "\"";
                    pri.UseShellExecute = true;
                    pri.WindowStyle = ProcessWindowStyle.Normal;
                    pri.CreateNoWindow = false;
                    proc.StartInfo = pri;
                    // With shell execution Start can return false when no new process is created;
                    // that is a failed start too, reported with its message.
                    if (!proc.Start())
                    {
                        strExMsg = "Помилка: StartExcel " + strFileName;
                        bRetVal = false;
                        proc.Close();
                    }
                }
                // Success is taken from the message, so any branch that set a message gives false.
                bRetVal = strExMsg.Length == 0;

            }
            catch (Exception x)
            {
                strExMsg = x.Message;
                bRetVal = false;
            }
            finally
            {
                if (proc != null)
                {
                    proc.Close();
                }
            }

            return bRetVal;
        }
        /// <summary>
        /// Opens the file with the application the shell associates with its type, so a .pdf path
        /// opens the default PDF viewer. Uses the same return and message convention as StartExcel.
        /// </summary>
        public static bool StartFileAssociatedApplication(string strFileName, out string strExMsg)
        {
            strExMsg = string.Empty;
            bool bRetVal = false;
            Process proc = null;
            try
            {
                using (proc = new Process())
                {
                    ProcessStartInfo pri = new ProcessStartInfo();
                    pri.FileName = strFileName;
                    pri.WorkingDirectory = Path.GetDirectoryName(strFileName);
                    pri.UseShellExecute = true;
                    pri.WindowStyle = ProcessWindowStyle.Normal;
                    pri.CreateNoWindow = false;
                    proc.StartInfo = pri;
                    if (!proc.Start())
                    {
                        strExMsg = "Помилка: " + strFileName;
                        bRetVal = false;
                        proc.Close();
                    }
                }
                bRetVal = strExMsg.Length == 0;

            }
            catch (Exception x)
            {
                strExMsg = x.Message;
                bRetVal = false;
            }
            finally
            {
                if (proc != null)
                {
                    proc.Close();
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// On success, returns true with strMessage holding the path actually written, including
        /// the extension. On any failure, returns false with strMessage holding the error text.
        /// </summary>
        public static bool SaveRptAsFile(string strRptType, DataSet ds,
                                        ReportParameter[] parms, string strRptName,
                                        string strFileName, bool bIsShow,
                                        out string strMessage)
        {

            strMessage = string.Empty;
            using ReportViewer report = new ReportViewer();
            report.Reset();
            try
            {
                report.LocalReport.DataSources.Clear();
                // The resource name is this prefix plus strRptName, so "Sales.rdlc" is looked up
                // as "FutureReports.RDLC.Sales.rdlc".
                report.LocalReport.ReportEmbeddedResource = "FutureReports.RDLC." + strRptName;
                if ((ds != null) && (ds.Tables.Count > 0))
                {
                    foreach (DataTable dt in ds.Tables)
                    {
                        BindingSource bs = new BindingSource(ds, dt.TableName);
                        // Each table becomes a source named "ReportDataSet_" plus the table name,
                        // so table "Orders" is bound as "ReportDataSet_Orders". A dataset in the
                        // RDLC receives data only if its name matches.
                        ReportDataSource rds = new ReportDataSource("ReportDataSet_" + dt.TableName, bs);
                        // If a source with this name is already registered, the new one is skipped
                        // rather than added twice.
                        if (report.LocalReport.DataSources[rds.Name] == null)
                        {
                            report.LocalReport.DataSources.Add(rds);
                        }
                    }
                }

                // When parms is null or empty, the report keeps its own parameter defaults.
                if (parms != null && parms.Length > 0)
                {
                    report.LocalReport.SetParameters(parms);
                }
            }
            catch (Exception x)
            {
                strMessage = x.Message;
                return false;
            }

            Warning[] warnings;
            string[] streamIds;
            string mimeType;
            string encoding;
            string extension;

            byte[] bytes = null;
            try
            {
                // Passing null device info uses the format's default settings. The extension that
                // comes back is used below to name the file.
                bytes = report.LocalReport.Render(strRptType, null, out mimeType, out encoding, out extension, out streamIds, out warnings);
            }
            catch (Exception x)
            {
                strMessage = x.Message;
                return false;
            }
            // A render that produces no bytes is treated as a failure, not as an empty file.
            if (bytes == null || bytes.Length == 0)
            {
                strMessage = string.Format("Файл {0}: {1} не создан !", strRptType, strFileName);
                return false;
            }
           

            try
            {
                // The extension is appended here, so strFileName is given without one:
                // "C:\Out\rep" rendered as PDF becomes "C:\Out\rep.pdf".
                strFileName = string.Format("{0}.{1}", strFileName, extension);
                // FileMode.Create replaces any existing file with the same name.
                using (FileStream fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Close();
                }
                if (bIsShow)
                {
                    string strExMsg = string.Empty;
                    // If opening fails, the written file stays on disk and the launch error
                    // replaces the path in strMessage.
                    if (!StartFileAssociatedApplication(strFileName, out strExMsg))
                    {
                        strMessage = strExMsg;
                        return false;
                    }
                }
                strMessage = strFileName;
                return true;

            }
            catch (Exception x)
            {
                strMessage = x.Message;
                return false;
            }
        }

    }
}
