/*
 * Supplies fixed Ukrainian captions, tooltips and prompts for the ReportViewer's toolbar, menus
 * and dialogs by implementing IReportViewerMessages with getters that return string constants.
 * FormPrintPreview assigns a new instance to the viewer's Messages in Load and from its toolbar,
 * and every instance gives the same texts. Several tooltip and menu properties share one string,
 * and five properties return null.
 */
using Microsoft.Reporting.WinForms;

namespace FutureReports
{
    public class ReportMessages : IReportViewerMessages
    {
        /// <summary>
        /// Each property is a get-only constant; editing a string here changes the viewer wherever
        /// FormPrintPreview assigns these messages.
        /// </summary>
        public string BackButtonToolTip
        {
            get { return "Назад"; }
        }

        public string BackMenuItemText
        {
            get { return "Назад"; }
        }

        public string ChangeCredentialsText
        {
            get { return "Зминити дані авторизації"; }
        }

        public string CurrentPageTextBoxToolTip
        {
            get { return "Поточна сторінка"; }
        }

        public string DocumentMapButtonToolTip
        {
            get { return "Мапа документу"; }
        }

        public string DocumentMapMenuItemText
        {
            get { return "Мапа документу"; }
        }

        public string ExportButtonToolTip
        {
            get { return "Экспорт"; }
        }

        public string ExportMenuItemText
        {
            get { return "Экспорт"; }
        }

        /// <summary>
        /// A null return leaves this text to the viewer's built-in default; the same holds for the
        /// other properties below that return null.
        /// </summary>
        public string FalseValueText
        {
            get { return null; }
        }

        public string FindButtonText
        {
            get { return "Пошук"; }
        }

        public string FindButtonToolTip
        {
            get { return "Пошук"; }
        }

        public string FindNextButtonText
        {
            get { return "Пошук далі"; }
        }

        public string FindNextButtonToolTip
        {
            get { return "Пошук далі"; }
        }

        public string FirstPageButtonToolTip
        {
            get { return "Перша"; }
        }

        public string LastPageButtonToolTip
        {
            get { return "Остання"; }
        }

        public string NextPageButtonToolTip
        {
            get { return "Наступна"; }
        }

        public string NoMoreMatches
        {
            get { return "Не знайдено"; }
        }

        public string NullCheckBoxText
        {
            get { return null; }
        }

        public string NullCheckBoxToolTip
        {
            get { return null; }
        }

        public string NullValueText
        {
            get { return null; }
        }

        public string PageOf
        {
            // Shown between the current page number and the page total in the page counter.
            get { return "з"; }
        }

        public string PageSetupButtonToolTip
        {
            get { return "Параметри друку"; }
        }

        public string PageSetupMenuItemText
        {
            get { return "Параметри друку"; }
        }

        public string ParameterAreaButtonToolTip
        {
            // Tooltip for the button that shows or hides the parameter area.
            get { return "Вибір параметру"; }
        }

        public string PasswordPrompt
        {
            // This and UserNamePrompt label the viewer's credential prompts.
            get { return "Пароль"; }
        }

        public string PreviousPageButtonToolTip
        {
            get { return "Попередня"; }
        }

        public string PrintButtonToolTip
        {
            get { return "Друк" ; }
        }

        public string PrintLayoutButtonToolTip
        {
            get { return "Макет сторінки"; }
        }

        public string PrintLayoutMenuItemText
        {
            get { return "Макет сторінки"; }
        }

        public string PrintMenuItemText
        {
            get { return "Друк"; }
        }

        public string ProgressText
        {
            // Shown while the report is being processed.
            get { return "Підготовка даних"; }
        }

        public string RefreshButtonToolTip
        {
            get { return "Оновити"; }
        }

        public string RefreshMenuItemText
        {
            get { return "Оновити"; }
        }

        public string SearchTextBoxToolTip
        {
            get { return "Текст для пошуку"; }
        }

        public string SelectAValue
        {
            // This and SelectAll fill the parameter drop-downs: a prompt entry and the item that
            // selects every value.
            get { return "Вибир значення"; }
        }

        public string SelectAll
        {
            get { return "Вибрати все"; }
        }

        public string StopButtonToolTip
        {
            get { return "Зупинити"; }
        }

        public string StopMenuItemText
        {
            get { return "Зупинити"; }
        }

        public string TextNotFound
        {
            get { return "Текст не знайдено"; }
        }

        public string TotalPagesToolTip
        {
            get { return "Всього сторінок"; }
        }

        public string TrueValueText
        {
            get { return null; }
        }

        public string UserNamePrompt
        {
            get { return "Користувач"; }
        }

        public string ViewReportButtonText
        {
            get { return "Перегляд звіту"; }
        }

        public string ViewReportButtonToolTip
        {
            get { return "Перегляд звіту"; }
        }

        public string ZoomControlToolTip
        {
            get { return "Масштаб"; }
        }

        public string ZoomMenuItemText
        {
            get { return "Масштаб"; }
        }

        public string ZoomToPageWidth
        {
            // This and ZoomToWholePage name entries in the zoom list.
            get { return "Ширина сторінки"; }
        }

        public string ZoomToWholePage
        {
            get { return "Показати все"; }
        }
    }
}
