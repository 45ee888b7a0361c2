/*
 * Shows a small dialog that, as soon as it loads, downloads an update archive, unpacks it into a
 * temporary folder, starts every extracted file and exits the application. The constructor with
 * arguments supplies the archive address, a fallback page address and an optional proxy. Load
 * calls NetLoad, which picks a folder and starts an asynchronous download whose events drive the
 * progress bar and, on completion, UnZip. A failure anywhere in this path ends in DownloadError,
 * which reports it, tries to open the fallback page and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;

using System.IO;

namespace GalmeVan.Login
{
    public class Uploader : Form
    {
        private IWebProxy webProxy;
        private IContainer components = null;
        private ProgressBar progressBar;
        private Label lbl1;
        private Label lblInfoMsg;
        private PictureBox pictureBox1;

        /// <summary>
        /// The fallback page address, shown in error messages and opened when the automatic update
        /// fails.
        /// </summary>
        private string strLinkHttp = string.Empty;
        private string strLinkZip = string.Empty;

        /// <summary>
        /// Both paths are chosen by NetLoad and read later by UnZip after the download completes.
        /// </summary>
        private string strDstZipFile = string.Empty;
        private string strDstMsiDir = string.Empty;


        public Uploader()
        {
            InitializeComponent();
        }

        public Uploader(string strLinkHttp, string strLinkZip, IWebProxy wProxy)
        {
            InitializeComponent();

            this.strLinkHttp = strLinkHttp;
            this.strLinkZip = strLinkZip;
            this.webProxy = wProxy;
        }

        private void Uploader_Load(object sender, EventArgs e)
        {
            NetLoad();
        }

        private void UnZip()
        {
            FileInfo FI = new FileInfo(strDstZipFile);
            // A missing archive stops here through DownloadError, which closes the dialog but does
            // not exit the application.
            if (!FI.Exists)
            {
                DownloadError("{Файл відсутній "+strDstZipFile+"}");
                return;
            }

            DirectoryInfo di = new DirectoryInfo(strDstMsiDir);
            if (!di.Exists)
            {
                di.Create();
            }
  
            Zipper.UnZip(di.FullName, FI.FullName);
            // The archive is deleted after extraction and before the folder is listed, so the loop
            // below starts only the extracted files, not the archive.
            FI.Delete();

            DirectoryInfo diUnZip = new DirectoryInfo(strDstMsiDir);
            foreach (FileInfo fi in diUnZip.GetFiles())
            {
                Process.Start(fi.FullName);
            }

            this.Close();
            // Application.Exit ends the whole program, not just this dialog; the started processes
            // keep running on their own.
            Application.Exit();
        }
        private void NetLoad()
        {
            try
            {
                Uri uriLink = new Uri(strLinkZip);
                // The local file name is the last URI segment, so an address whose path ends in
                // /update/setup.zip gives setup.zip.
                string strZip = uriLink.Segments[uriLink.Segments.Length - 1];
                int i = 0;
                // Tries numbered folders under the temp path and deletes any leftover contents. If
                // a deletion throws, for example because a file is locked, the next number is
                // tried. After five failures, on folders 0 to 4, the update is abandoned with the
                // last error.
                while (true)
                {
                    strDstMsiDir = Path.GetTempPath() + "GalmeVan.Login\\" + i.ToString() + "\\";
                    strDstZipFile = strDstMsiDir + strZip;                    
                    DirectoryInfo diTmp = new DirectoryInfo(strDstMsiDir);
                    try
                    {
                        if (diTmp.Exists) diTmp.Delete(true);                       
                        break;
                    }
                    catch (Exception ex)
                    {
                        i++;
                        if (i >= 5)
                        {
                            DownloadError(ex.Message);
                            return;
                        }
                    }
                }

                // The folder is recreated empty, because the loop above only deleted it.
                DirectoryInfo di = new DirectoryInfo(strDstMsiDir);
                di.Create();
                

                WebClient Client = new WebClient();
                // Without a proxy the client keeps its default proxy settings. With one, the
                // proxy's credentials are also given to the client.
                if (webProxy != null)
                {
                    Client.Proxy = webProxy;
                    if (webProxy.Credentials != null)
                        Client.Credentials = webProxy.Credentials;
                }
                // Handlers are attached before the download starts, so no progress or completion
                // event is missed. DownloadFileAsync returns at once, which keeps the dialog
                // responsive.
                Client.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
                Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
                Client.DownloadFileAsync(uriLink, strDstZipFile);
            }
            catch (Exception exp) { DownloadError(exp.Message); }
        }
        /// <summary>
        /// Appends the fallback address to the message, then tries to start a browser on it. A
        /// failure to launch is reported separately, and the dialog closes in both cases.
        /// </summary>
        private void DownloadError(string str)
        {
            string strMsg = str +
                "\nАвтоматическое обновление невозможно." +
                "\n\nСкачайте новую версию Торгового терминала на сайте ФБ \"Горизонт\"\n\n" +
                strLinkHttp;
            MessageBox.Show(strMsg, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = "iexplore.exe";
                process.StartInfo.Arguments = strLinkHttp;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                process.Start();
            }
            catch (Exception exp) { MessageBox.Show("Невозможно открыть ссылку " + strLinkHttp + "в браузере. \n" + exp.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
            this.Close();
        }
        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            lblInfoMsg.Text = String.Format("{0} из {1} байт загружено ({2}% выполнено)", e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
            // ProgressPercentage runs from 0 to 100, which matches the progress bar's default
            // range.
            progressBar.Value = e.ProgressPercentage;

        }

        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            // A failed or cancelled download reports its error here. Exceptions thrown while
            // extracting or launching also go to DownloadError.
            if (e.Error == null)
            {
                lblInfoMsg.Text = "Загрузка завершена.";
                progressBar.Value = 0;
                try { UnZip(); }
                catch (Exception exp) { DownloadError(exp.Message); }
                return;
            }
            DownloadError(e.Error.Message);
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.lbl1 = new Label();
            this.lblInfoMsg = new Label();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(88, 71);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(306, 23);
            this.progressBar.TabIndex = 0;
            // 
            // lbl1
            // 
            this.lbl1.Location = new Point(85, 9);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(309, 19);
            this.lbl1.TabIndex = 1;
            this.lbl1.Text = "Происходит обновление Торгового терминала";
            this.lbl1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblInfoMsg
            // 
            this.lblInfoMsg.Location = new Point(88, 38);
            this.lblInfoMsg.Name = "lbl2";
            this.lblInfoMsg.Size = new Size(306, 19);
            this.lblInfoMsg.TabIndex = 2;
            this.lblInfoMsg.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = GalmeVan.Properties.Resources.Info;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new Point(10, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(67, 65);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // Uploader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(406, 110);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblInfoMsg);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Uploader";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Обновление";
            this.Load += new EventHandler(this.Uploader_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
