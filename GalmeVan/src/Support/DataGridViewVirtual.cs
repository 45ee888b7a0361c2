namespace GalmeVan.Support
{
    /// <summary>
    /// Віртуальний грид терміналу (ім'я, яке використовують дизайнери форм)
    /// </summary>
    public class DataGridViewVirtual : UIConfig.Controls.DataGridViewVirtual
    {
    }
}
