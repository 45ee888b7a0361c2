namespace CommonInterfaces
{
    /// <summary>
    /// Вид даних, про які сервер повідомляє клієнта через зворотний виклик
    /// </summary>
    public enum ExchDataType
    {
        FreeData = 0
    }
}
