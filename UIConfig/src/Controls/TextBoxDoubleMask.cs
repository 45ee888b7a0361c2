using System.Windows.Forms;

namespace UIConfig.Controls
{
    /// <summary>
    /// Поле введення дробового числа: цифри та один роздільник (кома або крапка),
    /// не більше LengthBeforeSeperator цифр до роздільника і LengthAfterSeperator після нього
    /// </summary>
    public class TextBoxDoubleMask : TextBox
    {
        public int LengthAfterSeperator { get; set; } = 2;
        public int LengthBeforeSeperator { get; set; } = 15;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly || char.IsControl(e.KeyChar))
                return;
            // Text after the key: selection replaced, spaces dropped; "12,3" with '4' typed at the
            // end gives "12,34".
            string strNew = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString()).Replace(" ", "");
            int nSep = strNew.IndexOfAny(new[] { ',', '.' });
            if (char.IsDigit(e.KeyChar))
            {
                // nSep counts the digits before the separator: "123,45" has 3 before it and 6-3-1
                // = 2 after it.
                if (nSep < 0 ? strNew.Length > LengthBeforeSeperator : (nSep > LengthBeforeSeperator || strNew.Length - nSep - 1 > LengthAfterSeperator))
                    e.Handled = true;
            }
            else if (e.KeyChar == ',' || e.KeyChar == '.')
            {
                // Rejects a second separator, and any separator when no fraction digits are
                // allowed.
                if (LengthAfterSeperator <= 0 || strNew.IndexOfAny(new[] { ',', '.' }, nSep + 1) >= 0)
                    e.Handled = true;
            }
            else
                e.Handled = true;
        }
    }
}
