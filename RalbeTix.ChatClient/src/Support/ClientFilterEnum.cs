namespace RalbeTix.ChatClient.Support
{
    /// <summary>
    /// Перечислитель для выбора настроек фильтрации в таблице последних сообщений
    /// </summary>
    public enum ClientFilterEnum
    {
        /// <summary>
        /// Values start at 1, so the default value 0 matches no member.
        /// </summary>
        All = 1,
        OnlyOnLine = 2,
        OnlyNotReadingMsg = 3,
        OnLineAndNotReadingMsg = 4
    }
}
