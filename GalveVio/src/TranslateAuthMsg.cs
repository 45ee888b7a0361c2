namespace GalveVio
{
    /// <summary>
    /// Сообщения окна входа на языке формы ("ru-RU" или "uk-UA")
    /// </summary>
    public static class TranslateAuthMsg
    {
        /// <summary>
        /// Any value other than exactly "uk-UA" gives the Russian texts, including null.
        /// </summary>
        public static string FormLanguage { get; set; } = "ru-RU";

        private static bool bIsUk
        {
            // String == is ordinal and case-sensitive, so "UK-UA" does not select Ukrainian.
            get { return FormLanguage == "uk-UA"; }
        }

        /// <summary>
        /// Each text reads FormLanguage on every access, so a language change applies to the next
        /// read.
        /// </summary>
        public static string FormTitle { get { return bIsUk ? "Вхід до системи" : "Вход в систему"; } }
        public static string DeviceUnknown { get { return bIsUk ? "Невідомий тип носія ключів" : "Неизвестный тип носителя ключей"; } }
        public static string OperationNotPossible { get { return bIsUk ? "Операція неможлива" : "Операция невозможна"; } }
        public static string NotCertIdent { get { return bIsUk ? "Сертифікат не містить ідентифікатора робочого місця (OU)" : "Сертификат не содержит идентификатора рабочего места (OU)"; } }
        public static string NotToken { get { return bIsUk ? "Не вибрано носій ключів" : "Не выбран носитель ключей"; } }
        public static string NotCertificate { get { return bIsUk ? "Не вибрано сертифікат" : "Не выбран сертификат"; } }
        public static string DataError { get { return bIsUk ? "Помилка даних" : "Ошибка данных"; } }
        public static string ProxyAuthNeeded { get { return bIsUk ? "потрібна автентифікація на проксі-сервері (407)" : "требуется аутентификация на прокси-сервере (407)"; } }
        public static string NotConnection { get { return bIsUk ? "Немає зв'язку з сервером" : "Нет связи с сервером"; } }
    }
}
