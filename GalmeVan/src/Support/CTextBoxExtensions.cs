using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace GalmeVan.Support
{
    /// <summary>
    /// Фільтри введення чисел у TextBox (як у FrmSetting)
    /// </summary>
    public static class CTextBoxExtensions
    {
        public const string strDoubleMasked = ",.0123456789";
        public const string strNumericMasked = "0123456789";

        public static void NumericMasked_KeyPress(KeyPressEventArgs e)
        {
            if ((strNumericMasked.IndexOf(e.KeyChar) < 0)
                && (e.KeyChar != (int)Keys.Back))
                e.Handled = true;
        }

        public static void DoubleMasked_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((strDoubleMasked.IndexOf(e.KeyChar) < 0)
                && (e.KeyChar != (int)Keys.Back))
                e.Handled = true;
        }

        /// <summary>
        /// Текст без пробілів має бути числом (кома або крапка як роздільник), інакше e.Cancel
        /// </summary>
        public static void TextBox_Validating(object sender, CancelEventArgs e)
        {
            string strText = (sender as TextBox).Text.Replace(" ", "").Replace(',', '.');
            double fValue;
            if (!double.TryParse(strText, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                e.Cancel = true;
        }
    }
}
