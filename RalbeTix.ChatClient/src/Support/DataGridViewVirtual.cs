namespace RalbeTix.ChatClient.Support
{
    /// <summary>
    /// Віртуальний грид ЧАТу (ім'я, яке використовують дизайнери форм)
    /// </summary>
    public class DataGridViewVirtual : UIConfig.Controls.DataGridViewVirtual
    {
    }
}
