/*
 * Hosts the designer-built, read-only grid of money limit sums per account.
 */
using System.Windows.Forms;

namespace GalmeVan.FutureMoney
{
    public partial class MoneyLimitControl : UserControl
    {
        public MoneyLimitControl()
        {
            InitializeComponent();
        }
    }
}
