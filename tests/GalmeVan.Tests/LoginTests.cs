using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BITx509Service;
using DsLib;
using GalveVio;
using Xunit;

namespace GalmeVan.Tests
{
    public class LoginTests
    {
        /// <summary>Closes the next message box (Mono's MessageBoxForm) and hands over its text.</summary>
        private static void AnswerMessageBox(Action<string> seen)
        {
            // A WinForms timer ticks on the UI thread, so it keeps running inside the modal loop
            // of the message box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // Disposed at the first box found, so it answers exactly one box.
                timer.Dispose();
                // msgbox_text is a private field of Mono's MessageBoxForm.
                seen((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            };
            timer.Start();
        }

        [Fact]
        public void TokenCertificatesAreListedAndTheRightPinSignsIn()
        {
            object[] args = null;
            string strWrongPin = null;
            bool bOpenAfterWrongPin = false;
            var frm = new FrmLogin("uk-UA", "trader");
            frm.evtLogin = (int nSlot, TokenCommon.TokenMediaType devType, Certificate crtAuth, string strCounterName,
                string strCardPin, string strLogin, string strUserPassword, out string strMsg) =>
            {
                // Only the OU is kept, so the assertion compares a name, not the certificate
                // object.
                args = new object[] { nSlot, devType, new CertificateWithAttribute(crtAuth).OU, strCardPin, strLogin, strUserPassword };
                strMsg = "";
                return true;
            };
            Ui.WhenShown<FrmLogin>(f =>
            {
                Assert.Equal("Файловий токен 0", Ui.Find<ComboBox>(f, "cmbNKICards").Text);
                var cmbCert = Ui.Find<ComboBox>(f, "cmbCert");
                Assert.Equal(2, cmbCert.Items.Count);
                cmbCert.SelectedIndex = 1;
                Assert.Equal("ARM002", Ui.Find<TextBox>(f, "txtBxRM").Text);
                Ui.Find<TextBox>(f, "txtPin").Text = "0000";
                AnswerMessageBox(s => strWrongPin = s);
                Ui.Click(f, "btnOK");
                // After a wrong PIN the dialog must stay open, and evtLogin must not have been
                // called.
                bOpenAfterWrongPin = f.Visible && args == null;
                Ui.Find<TextBox>(f, "txtPin").Text = SecureTests.Pin;
                Ui.Find<TextBox>(f, "txtPwd").Text = "secret";
                Ui.Click(f, "btnOK");
            });
            Assert.Equal(DialogResult.OK, frm.ShowDialog());
            Assert.Equal("Невірний PIN-код", strWrongPin);
            Assert.True(bOpenAfterWrongPin);
            // Slot 0 of a removable medium, with the OU of the second certificate and the PIN and
            // login entered.
            Assert.Equal(new object[] { 0, TokenCommon.TokenMediaType.MEDIA_REMOVABLE, "ARM002", SecureTests.Pin, "trader", "secret" }, args);
            Assert.Equal("trader", frm.strLoginName);
            Assert.Equal("Вхід до системи", frm.Text);
        }

        [Fact]
        public void RmButtonHandsOverTheCertificateOU()
        {
            string strOU = null;
            var frm = new FrmLogin();
            frm.evtSetCertificateIdent = s => { strOU = s; return true; };
            Ui.WhenShown<FrmLogin>(f =>
            {
                Ui.Click(f, "btnRM");
                Ui.Click(f, "btnCancel");
            });
            Assert.Equal(DialogResult.Cancel, frm.ShowDialog());
            // With no other selection, the first certificate's OU is handed over.
            Assert.Equal("ARM001", strOU);
        }

        [Fact]
        public void FailedLoginShowsTheInnerMessageOnceAndCancels()
        {
            string strShown = null;
            var frm = new FrmLogin();
            frm.evtLogin = (int n, TokenCommon.TokenMediaType t, Certificate c, string a, string b, string l, string p, out string m) =>
                throw new InvalidOperationException("outer", new Exception("inner-cause"));
            Ui.WhenShown<FrmLogin>(f =>
            {
                Ui.Find<TextBox>(f, "txtPin").Text = SecureTests.Pin;
                AnswerMessageBox(s => strShown = s);
                Ui.Click(f, "btnOK");
            });
            Assert.Equal(DialogResult.Cancel, frm.ShowDialog());
            // Exactly once: the inner cause must not be repeated by the outer message.
            Assert.Single(Regex.Matches(strShown, "inner-cause"));
        }
    }
}
