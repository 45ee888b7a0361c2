using System.Drawing;
using System.Windows.Forms;

namespace GalmeVan.Support
{
    /// <summary>
    /// Збережене положення панелі ToolStripMoneyLimit (SaveConfig / RestoreConfig)
    /// </summary>
    public class CToolStripSerializeProp
    {
        public DockStyle TSDockStyle = DockStyle.Top;
        public bool TSStretch;
        public Point TSLocation;
        public bool Visible = true;
    }
}
