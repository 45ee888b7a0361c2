using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalbeTix.ChatClient;
using RalbeTix.ChatClient.DataController;
using Xunit;

namespace GalmeVan.Tests
{
    /// <summary>
    /// Turning parallelization off keeps this collection from running alongside any other test
    /// collection.
    /// </summary>
    [CollectionDefinition("Chat", DisableParallelization = true)]
    public class ChatCollection { }

    /// <summary>Two workstations (ARM001, ARM002) through CChatDataController against the stand-in chat server.</summary>
    [Collection("Chat")]   // alone: beside other windows' tests Mono's in-process WCF replies were lost now and then
    public class ChatTests : IDisposable
    {
        private readonly int nPort;
        private readonly System.ServiceModel.ServiceHost host;

        public ChatTests()
        {
            // A fresh server on a free port each test (Mono keeps connections to a closed one; other checkouts test at once).
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 makes the OS pick a free port; the listener is stopped straight away so the
            // service can bind it.
            listener.Start();
            nPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Opened on a pool thread and called with no SynchronizationContext (see Exchange.cs).
            host = System.Threading.Tasks.Task.Run(() => Server.Chat.ChatService.Start("http://127.0.0.1:" + nPort + "/RalbeTix.IChatService")).Result;
            // Without this, forms created later would install a WindowsFormsSynchronizationContext
            // on this thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(null);
        }
        /// <summary>
        /// Texts from evtShowMessage; Dispose requires this list to be empty.
        /// </summary>
        private readonly List<string> lstErrors = new List<string>();
        /// <summary>
        /// Every change of the unread flag, in the order raised; additions are locked.
        /// </summary>
        private readonly List<bool> lstHasNotReading = new List<bool>();

        public void Dispose()
        {
            // Copied first, because closing a form removes it from OpenForms.
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList()) frm.Close();
            // The controller stops before the server closes.
            CChatDataController.Instance.ExitController();
            host.Close();
            // Checked after cleanup, so a failure here still leaves the forms closed and the host
            // shut.
            Assert.Empty(lstErrors);
        }

        /// <summary>Starts this process's chat as workstation strArmID (polling; a long interval, so only refreshes wake it).</summary>
        private void Workstation(string strArmID)
        {
            CChatDataController.Instance.InitController(new CChatDataControllerSetting(strArmID, "BR1", 60000, false, "", "", 0, false, "", "", "", "None",
                "127.0.0.1", nPort, false, 9011, 4002));
            var cController = CChatDataController.Instance.AsyncController;
            // A test can switch workstations; this check drops events from the replaced
            // controller.
            cController.evtShowMessage += m => { if (cController == CChatDataController.Instance.AsyncController) lstErrors.Add(m); };
            cController.evtIsHasNotReadingMsg += b => { if (cController == CChatDataController.Instance.AsyncController) lock (lstHasNotReading) lstHasNotReading.Add(b); };
        }

        private static void WaitFor(Func<bool> cond)
        {
            var sw = Stopwatch.StartNew();
            // Pumps messages so UI callbacks can run, for at most 10 s. The final Assert checks
            // the condition once more.
            while (!cond() && sw.ElapsedMilliseconds < 10000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(cond());
        }

        private static DataGridView Grid(Form frm, string name = "dtgViewChat") => Ui.Find<DataGridView>(frm, name);

        /// <summary>
        /// Columns are found by DataPropertyName, so their order doesn't matter; an unknown name
        /// throws.
        /// </summary>
        private static object Cell(DataGridView dgv, int nRow, string strProperty) =>
            dgv.Rows[nRow].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.DataPropertyName == strProperty).Value;

        /// <summary>Answers the next message box with dlgResult and keeps its text.</summary>
        private static void Answer(DialogResult dlgResult, List<string> lstTexts)
        {
            // A WinForms timer ticks on the UI thread, which the message box's modal loop keeps
            // pumping.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            Form frmBox = null;
            timer.Tick += (s, e) =>
            {
                if (frmBox == null)
                {
                    // Mono's message box form and its text field are not public, so they are
                    // reached by reflection.
                    frmBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (frmBox == null) return;
                    lstTexts.Add((string)frmBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmBox));
                }
                if (frmBox.Visible) frmBox.DialogResult = dlgResult;   // again until its modal loop has taken it
                else { timer.Stop(); timer.Dispose(); }
            };
            timer.Start();
        }

        private static Color ForeColorOfRow(Form frm, int nRow)
        {
            // Calls the private formatting handler for column 0 of row nRow. An Empty ForeColor
            // means the handler left the style alone.
            var args = new DataGridViewCellFormattingEventArgs(0, nRow, null, typeof(string), new DataGridViewCellStyle());
            frm.GetType().GetMethod("dtgViewChat_CellFormatting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, args });
            return args.CellStyle.ForeColor;
        }

        [Fact]
        public void MessageFromAReachesBAndIsReadThere()
        {
            Workstation("ARM001");
            var frmA = new FrmChat("ARM002", 0);
            frmA.Show();
            // Records the thread that changes each chat row.
            var lstMergeThreads = new List<int>();
            ((DataSet)typeof(FrmChat).GetField("dsChatData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmA)).Tables["ChatMessages"].RowChanged +=
                (s, e) => lstMergeThreads.Add(Thread.CurrentThread.ManagedThreadId);
            Ui.Click(frmA, "btnSendMessage");                                  // an empty message is not sent
            Ui.Find<RichTextBox>(frmA, "richTxtBxChatMessage").Text = "Добрий день";
            Ui.Click(frmA, "btnSendMessage");
            WaitFor(() => Grid(frmA).RowCount == 1);
            Assert.Equal("Добрий день", Cell(Grid(frmA), 0, "ChatMessage"));
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, lstMergeThreads.Distinct());   // merged on the UI thread, where the grid reads
            // The sender's own copy is drawn gray; the receiver's copy is not.
            Assert.Equal(Color.Gray, ForeColorOfRow(frmA, 0));
            Assert.Equal(Color.Empty, ForeColorOfRow(frmA, 1));                  // a row past the source is ignored
            frmA.Close();

            Workstation("ARM002");
            // Waits until ARM002 is told it has an unread message.
            WaitFor(() => lstHasNotReading.LastOrDefault());
            var frmClients = new FrmChatClients();
            frmClients.Show();
            var dgvClients = Grid(frmClients, "dtgViewClients");
            // Waits for both workstations to be listed and for ARM001's one message to be counted.
            WaitFor(() => dgvClients.RowCount == 2 && Cell(dgvClients, 0, "MessageCount") is int n && n == 1);
            Assert.Equal(new object[] { "ARM001", true, 1, "ARM002", true, 0 },
                new[] { 0, 1 }.SelectMany(i => new[] { Cell(dgvClients, i, "ArmID"), Cell(dgvClients, i, "IsOnLine"), Cell(dgvClients, i, "MessageCount") }));
            ((ToolStripComboBox)((ToolStrip)Ui.Find<ToolStrip>(frmClients, "tStripClients")).Items["tsCmbFilter"]).SelectedIndex = 2;   // with unread only
            Assert.Equal(1, dgvClients.RowCount);

            dgvClients.CurrentCell = dgvClients.Rows[0].Cells[0];
            ((ToolStrip)Ui.Find<ToolStrip>(frmClients, "tStripClients")).Items["tsBtnOpenChat"].PerformClick();
            // Exactly one chat window must be open for ARM001.
            var frmB = Application.OpenForms.OfType<FrmChat>().Single(f => f.ReceiverArmID == "ARM001");
            WaitFor(() => Grid(frmB).RowCount == 1);
            Assert.Equal("Добрий день", Cell(Grid(frmB), 0, "ChatMessage"));
            Assert.NotEqual(Color.Gray, ForeColorOfRow(frmB, 0));
            Assert.False((bool)((DataRowView)((RalbeTix.ChatClient.Support.DataGridViewVirtual)Grid(frmB)).VirtualBindingSource[0])["IsBroadCast"]);
            WaitFor(() => !lstHasNotReading.Last() && dgvClients.RowCount == 0);  // read: the unread filter empties
        }

        [Fact]
        public void ArchiveLoadsDeletesOwnOnlyAndClears()
        {
            Workstation("ARM002");
            // Each message is sent from its own workstation, so the archive holds one message from
            // each sender.
            CChatDataController.Instance.SendChatMessage(new RalbeTix.CChatMessage { MsgSender = "ARM002", MsgReceiver = "ARM001", ChatMessage = "від B" });
            Workstation("ARM001");
            CChatDataController.Instance.SendChatMessage(new RalbeTix.CChatMessage { MsgSender = "ARM001", MsgReceiver = "ARM002", ChatMessage = "від A" });

            var frmArc = new FrmChatArc("ARM002");
            frmArc.Show();
            Ui.Find<DateTimePicker>(frmArc, "dtPickStartDate").Value = DateTime.Today;
            Ui.Find<DateTimePicker>(frmArc, "dtPickEndDate").Value = DateTime.Today;
            Ui.Click(frmArc, "btnLoadArc");
            var dgv = Grid(frmArc);
            Assert.Equal(2, dgv.RowCount);
            Assert.Equal(Color.Empty, ForeColorOfRow(frmArc, 2));                // a row past the source is ignored

            var lstTexts = new List<string>();
            Func<string, int> rowOf = strSender => Enumerable.Range(0, dgv.RowCount).First(i => (string)Cell(dgv, i, "MsgSender") == strSender);
            // ARM002's archive opens on ARM002's message, so deleting it is refused with a message
            // and the row stays.
            dgv.CurrentCell = dgv.Rows[rowOf("ARM002")].Cells[0];
            Answer(DialogResult.OK, lstTexts);
            Ui.Click(frmArc, "btnDelMessage");
            Assert.Equal(new[] { "Ви не відправник повідомлення !" }, lstTexts);
            dgv.CurrentCell = dgv.Rows[rowOf("ARM001")].Cells[0];
            // Yes confirms the deletion of the user's own message.
            Answer(DialogResult.Yes, lstTexts);
            Ui.Click(frmArc, "btnDelMessage");
            Assert.Equal(1, dgv.RowCount);
            Assert.Equal("від B", Cell(dgv, 0, "ChatMessage"));

            dgv.CurrentCell = dgv.Rows[0].Cells[0];
            Answer(DialogResult.Yes, lstTexts);
            Ui.Click(frmArc, "btnClearHistory");
            Assert.Equal(0, dgv.RowCount);
            // Clearing empties the server's archive, not just the grid.
            Assert.Equal(0, CChatDataController.Instance.GetChatMessagesArc("ARM002", DateTime.Today, DateTime.Today).Rows.Count);
            dgv.ContextMenuStrip.Items["tsMiCopy"].PerformClick();                // copy on an empty grid does nothing

            // A start date after the end date is refused with a message and nothing is loaded.
            Ui.Find<DateTimePicker>(frmArc, "dtPickStartDate").Value = DateTime.Today.AddDays(1);
            Answer(DialogResult.OK, lstTexts);
            Ui.Click(frmArc, "btnLoadArc");
            Assert.Equal("Початкова дата перевищує кінцеву.", lstTexts.Last());
        }

        [Fact]
        public void ExitStopsPolling()
        {
            Workstation("ARM001");
            // The polling thread is taken before exit so the test can wait for it to end.
            var cThread = (Thread)typeof(CChatAsyncController).GetField("cThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CChatDataController.Instance.AsyncController);
            CChatDataController.Instance.ExitController();
            // The thread must end within 5 s of ExitController.
            Assert.True(cThread.Join(5000));
        }
    }
}
