using System;
using System.Windows.Forms;
using GalmeVan.DataController;

namespace GalmeVan.FutureMarket
{
    /// <summary>
    /// Швидка заявка з ринку: кількість для купівлі або продажу за ринковою ціною
    /// </summary>
    public class QuickOrderDialog : Form
    {
        private readonly Label lblContract = new Label();
        private readonly NumericUpDown numQuantity = new NumericUpDown();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public string ContractCode
        {
            set { lblContract.Text = value; }
        }

        public long Quantity
        {
            // Value is a decimal. With the default zero DecimalPlaces the cast loses nothing.
            get { return (long)numQuantity.Value; }
            // Clamped because an out-of-range Value throws. For example 2 000 000 000 becomes 1
            // 000 000 000, and -5 becomes 0 (the default Minimum).
            set { numQuantity.Value = Math.Max(numQuantity.Minimum, Math.Min(numQuantity.Maximum, value)); }
        }

        public QuickOrderDialog(BuySell whatBuySell)
        {
            Text = whatBuySell == BuySell.Buy ? "Купівля" : "Продаж";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(260, 100);
            lblContract.SetBounds(10, 12, 240, 20);
            // Added through Parent, so it is not in the AddRange list below.
            new Label { Text = "Кількість:", Parent = this }.SetBounds(10, 40, 70, 20);
            numQuantity.SetBounds(90, 38, 160, 20);
            // Raised from the default Maximum of 100.
            numQuantity.Maximum = 1000000000;
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(90, 68, 75, 24);
            btnCancel.Text = "Відміна";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(175, 68, 75, 24);
            Controls.AddRange(new Control[] { lblContract, numQuantity, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            HelpRequested += (s, e) => CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingFastOrder);
            // Done in Shown because focus set before the form is visible does not stick. Selecting
            // the text lets typing replace the preset quantity.
            Shown += (s, e) => { numQuantity.Select(0, numQuantity.Text.Length); numQuantity.Focus(); };
        }
    }
}
