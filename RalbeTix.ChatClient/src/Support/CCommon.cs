using System.Runtime.InteropServices;

namespace RalbeTix.ChatClient.Support
{
    /// <summary>
    /// Здесь размещается код повторного использования
    /// </summary>
    public static class CCommon
    {
        /// <summary>
        /// Перечень исключенных символов из вводимых значений
        /// </summary>
        public const string strExclude = "~`!@#$%^&*'*[]";

        /// <summary>
        /// Перечень символов для вычисления двойной точки, включая разделитель
        /// </summary>
        private const string strDoubleMasked = ",.0123456789";

        /// <summary>
        /// Перечень цифровых символов
        /// </summary>
        private const string strNumericMasked = "0123456789";
        /// <summary>
        /// Установка родительского окна
        /// </summary>
        /// <param name="hWndChild"></param>
        /// <param name="hWndNewParent"></param>
        /// <returns></returns>
        [DllImport("user32")]
        public static extern int SetParent(int hWndChild, int hWndNewParent);
    }
}
