using System.Collections.Generic;
using System.Windows.Forms;

namespace UIConfig
{
    public delegate void ShowHelpDelegate(Control ctrl);
    public delegate void RestoreUIConfigDelegate(List<string> listChildren);
    public delegate void AdditionalSeriolizeDelegate();
}
