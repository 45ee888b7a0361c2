/*
 * Writes two DataTables into a new Excel workbook through COM interop and then shows the workbook
 * to the user unsaved: a turnover and balance table goes on the first sheet and an operations
 * register on the second. One constructor fixes a single report date, and the other fixes a period
 * together with broker details. ToExel pairs with ReestrToExel and ToExelByPeriod pairs with
 * ReestrToExelByPeriod: the outer method starts Excel, fills the first sheet and hands the second
 * sheet to the register method. The outer methods run under the en-US culture and restore the
 * previous culture at the end. An optional progress bar, set through PgrsBar before exporting, is
 * reset by each method, so the register pass restarts it from zero.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace FutureReports.ToExcel
{
    /// <summary>
    /// Класс для выгрузки ОСВ и Реестров в Excel
    /// </summary>
    public class COsvToExcel
    {
        /// <summary>
        /// Turnover table for the first sheet; when it is null or has no rows, either outer method
        /// returns before Excel is started.
        /// </summary>
        private System.Data.DataTable tblOsv = null;
        /// <summary>
        /// Register table; the outer methods hand it on to the register methods without checking
        /// it, so a null here surfaces as an exception caught by the outer method.
        /// </summary>
        private System.Data.DataTable tblReestr = null;
        /// <summary>
        /// Optional progress bar; every progress update in the class is guarded by a null check, so
        /// leaving it unset simply skips progress display.
        /// </summary>
        private System.Windows.Forms.ProgressBar pgrsBar = null;
        /// <summary>
        /// Write-only; it must be assigned before an export call, because each method reads the
        /// field only at the moment it starts and at the moment it finishes.
        /// </summary>
        public ProgressBar PgrsBar { set { this.pgrsBar = value; } }
        /// <summary>
        /// Дата на которую составлен ОСВ
        /// </summary>
        private DateTime dtOnDate = System.DateTime.Now;
        /// <summary>
        /// Участник
        /// </summary>
        private string strMember = string.Empty;

        /// <summary>
        /// Начало периода
        /// </summary>
        private DateTime dtStart = System.DateTime.Now;
        /// <summary>
        /// Окончание периода
        /// </summary>
        private DateTime dtEnd = System.DateTime.Now;
        /// <summary>
        /// Код брокера
        /// </summary>
        private string strBrokerID = string.Empty;
        /// <summary>
        /// ЕДРПОУ брокера
        /// </summary>
        private string strBrokerEdrpou = string.Empty;
        /// <summary>
        /// Имя брокера
        /// </summary>
        private string strBrokerName = string.Empty;
        /// <summary>
        /// Счет брокера
        /// </summary>
        private string strBrokerAcc = string.Empty;
        /// <summary>
        /// Конструктор
        /// </summary>
        public COsvToExcel(DateTime dtOnDate, System.Data.DataTable tOsv, System.Data.DataTable tReestr)
        {
            // The date constructor leaves dtStart, dtEnd and the broker strings at their defaults,
            // so calling ToExelByPeriod on such an instance prints the construction time as the
            // period and empty broker details.
            this.dtOnDate = dtOnDate;
            tblOsv = tOsv;
            tblReestr = tReestr;
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        public COsvToExcel(DateTime dtStartDate, DateTime dtEndDate,
            string strBrokerID, string strBrokerEdrpou, string strBrokerName, string strBrokerAcc, 
            System.Data.DataTable tOsv, System.Data.DataTable tReestr)
        {
            // The period constructor leaves dtOnDate at the construction time, so calling ToExel
            // on such an instance titles the turnover sheet with the current date.
            this.dtStart = dtStartDate; this.dtEnd = dtEndDate;
            this.strBrokerID = strBrokerID;
            this.strBrokerEdrpou = strBrokerEdrpou;
            this.strBrokerName = strBrokerName;
            this.strBrokerAcc = strBrokerAcc;
            tblOsv = tOsv;
            tblReestr = tReestr;
        }

        /// <summary>
        /// Выгрузим ОСВ в Excel
        /// Сначала ОСВ и на следующем листе Реестр
        /// </summary>
        public bool ToExel(out string strMsg)
        {
            // The whole export runs under en-US so that number and date strings written to cells
            // parse the same way regardless of the user's regional settings; the saved culture is
            // restored in the finally block.
            CultureInfo oSaveCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Local alias of the turnover table, read throughout the method; the register table is
            // read from the field only when the second sheet is filled.
            System.Data.DataTable tbl = this.tblOsv;
            strMsg = string.Empty;
            // A null or empty turnover table is not treated as failure: the method returns true
            // with a message and never starts Excel.
            if ((tbl == null) || (tbl.Rows.Count <= 0))
            {
                strMsg = "Дані відсутні.";
                Thread.CurrentThread.CurrentCulture = oSaveCulture;
                return true;
            }
            // The bar is reset and shown before Excel starts, so it stays visible while Excel
            // loads.
            if (this.pgrsBar != null)
            {
                this.pgrsBar.Value = 0;
                this.pgrsBar.Minimum = 0;
                // Maximum is row count plus two: one step for the header row and one per data row,
                // leaving headroom so Increment never exceeds the bar.
                this.pgrsBar.Maximum = tbl.Rows.Count+2;
                this.pgrsBar.Visible = true;
            }
            // Both sheet references stay null until the workbook exists; oSheetReestr is assigned
            // only after all turnover rows have been written.
            Worksheet oSheetOsv = null;
            Worksheet oSheetReestr = null;
            // Excel is created before the try block, so a failure to start it propagates to the
            // caller instead of being turned into a false return.
            Microsoft.Office.Interop.Excel.Application oExcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            // From here on, any exception inside the export becomes a false return, with the
            // exception text placed in strMsg.
            try
            {
                oExcelApp.Visible = false;
                // Adding a workbook with Type.Missing uses Excel's default template, and the new
                // workbook's first sheet becomes the active sheet read on the next line.
                oExcelApp.Workbooks.Add(Type.Missing);
                oSheetOsv = (Worksheet)oExcelApp.ActiveSheet;
                oSheetOsv.Name = "Реєстр обліку ГК";
                object oStart = null, oEnd = null;
                // i is the 1-based sheet row cursor: row 1 holds the title, row 2 stays blank, row
                // 3 holds the header and data starts at row 4.
                int i = 1;
                // The title merge spans one column fewer than the table has, so a table with a
                // single column merges a range ending in column zero.
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, tbl.Columns.Count - 1]).Merge(false);
                // The explicit dd.MM.yyyy pattern keeps the title date independent of the en-US
                // culture set above.
                oSheetOsv.Cells[i, 1] = string.Format("Реєстр обліку зобов'язань щодо переказу ГК на : {0:dd.MM.yyyy}", 
                    this.dtOnDate);
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 1]).Font.Bold = true;
                i++;
                i++;
                // This condition is always true here, because the guard at the top already
                // returned for an empty table, so oStart and oEnd are always set before the final
                // formatting.
                if (tbl.Rows.Count > 0)
                {
                    int j = 0;
                    // oStart marks the first header cell and becomes the left end of the range
                    // that is made bold and autofitted at the end.
                    oStart = oSheetOsv.Cells[i, 1];
                    for (j = 0; j < tbl.Columns.Count; j++)
                    {
                        // Headers are matched by exact, case-sensitive column name and written in
                        // the table's own column order; a column whose name is not listed keeps
                        // its raw name as the header.
                        switch (tbl.Columns[j].ColumnName)
                        {
                            case "BrokerID":
                                oSheetOsv.Cells[i, j + 1] = "Код Брокера";
                                break;
                            case "Ticket":
                                oSheetOsv.Cells[i, j + 1] = "Тікет";
                                break;
                            case "EDRPOU":
                                oSheetOsv.Cells[i, j + 1] = "ЄДРПОУ";
                                break;
                            case "LawerName":
                                oSheetOsv.Cells[i, j + 1] = "Найменування";
                                break;
                            case "CurrencyCode":
                                oSheetOsv.Cells[i, j + 1] = "Код валюти";
                                break;
                            case "Acc":
                                oSheetOsv.Cells[i, j + 1] = "Рахунок";
                                break;
                            case "IsBlock":
                                oSheetOsv.Cells[i, j + 1] = "Блок.рах";
                                break;
                            // The before and after balance pairs share the same captions, so only
                            // their column positions tell opening balances from closing ones.
                            case "A_Before":
                                oSheetOsv.Cells[i, j + 1] = "Актив";
                                break;
                            case "P_Before":
                                oSheetOsv.Cells[i, j + 1] = "Пасив";
                                break;
                            case "Dt":
                                oSheetOsv.Cells[i, j + 1] = "Дебет";
                                break;
                            case "Ct":
                                oSheetOsv.Cells[i, j + 1] = "Кредит";
                                break;
                            case "A_After":
                                oSheetOsv.Cells[i, j + 1] = "Актив";
                                break;
                            case "P_After":
                                oSheetOsv.Cells[i, j + 1] = "Пасив";
                                break;
                            case "TotalSum":
                                oSheetOsv.Cells[i, j + 1] = "Всього ГК";
                                break;
                            case "TradeResult":
                                oSheetOsv.Cells[i, j + 1] = "Фін.результат";
                                break;
                                
                            default:
                                oSheetOsv.Cells[i, j + 1] = tbl.Columns[j].ColumnName;
                                break;
                        }
                    }
                    // After the loop j equals the column count, so oEnd sits one column to the
                    // right of the last header and the bold, autofit range covers that extra
                    // column too.
                    oEnd = oSheetOsv.Cells[i, j + 1];
                    // i now points at the first data row, one below the header.
                    i++;
                    if (this.pgrsBar != null)
                    { this.pgrsBar.Increment(1); }
                    // Table row r lands on sheet row i, and i advances once per row; with the
                    // header on row 3 and two table rows, the data goes to rows 4 and 5.
                    for (int r = 0; r < tbl.Rows.Count; r++)
                    {
                        int j1 = 0;
                        for (j1 = 0; j1 < tbl.Columns.Count; j1++)
                        {
                            // IsBlock is matched case-insensitively here but case-sensitively in
                            // the header switch, so a column named isblock gets the plus-sign
                            // rendering under its raw name as the header.
                            if (tbl.Columns[j1].ColumnName.Equals(
                                "IsBlock", StringComparison.OrdinalIgnoreCase))
                            {
                                // A DBNull block flag counts as not blocked, so only a true value
                                // prints "+".
                                bool bIsBlock = (!Convert.IsDBNull(tbl.Rows[r][j1]) &&
                                    Convert.ToBoolean(tbl.Rows[r][j1]));
                                oSheetOsv.Cells[i, j1 + 1] =
                                    (bIsBlock ? "+" : "");
                                Range rng =
                                    (oSheetOsv.Cells[i, j1 + 1]
                                        as Range);
                                rng.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                rng.HorizontalAlignment = XlVAlign.xlVAlignCenter;

                            }
                            else
                            {
                                // Every other value is written as its ToString form under en-US; a
                                // DBNull value becomes an empty string, so the cell stays blank.
                                oSheetOsv.Cells[i, j1 + 1] =
                                tbl.Rows[r][j1].ToString();
                            }
                            // Number formats are applied to the whole column, once for every data
                            // row; the result is the same as applying them once, because every
                            // pass writes the same format.
                            switch (tbl.Columns[j1].ColumnName)
                            {
                                // Balance and turnover columns display two decimals with thousands
                                // separators; for example, a value of 1234.5 shows as 1,234.50.
                                case "A_Before":
                                case "P_Before":
                                case "Dt":
                                case "Ct":
                                case "A_After":
                                case "P_After":
                                    (oSheetOsv.Cells[i, j1 + 1] as Microsoft.Office.Interop.Excel.Range).EntireColumn.NumberFormat
                                        = "#,##0.00";
                                    break;
                                // Account and registration codes use format 0, which shows them as
                                // whole numbers without separators or decimals.
                                case "Acc":
                                case "EDRPOU":
                                    (oSheetOsv.Cells[i, j1 + 1] as Microsoft.Office.Interop.Excel.Range).EntireColumn.NumberFormat
                                        = "0";
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Advances to the next sheet row; the header row and the data rows produce
                        // one progress step each, which fits within Maximum, the row count plus
                        // two.
                        i++;
                        if (this.pgrsBar != null)
                        { this.pgrsBar.Increment(1); }
                    }
                    // A new workbook may open with one sheet or several depending on Excel
                    // settings, so the register sheet is added only when there is no second sheet
                    // and reused otherwise.
                    if (oExcelApp.ActiveWorkbook.Sheets.Count < 2)
                    {
                        // With every argument missing, Excel inserts the new sheet before the
                        // active sheet, and the new sheet becomes active.
                        oSheetReestr = (Worksheet)oExcelApp.Worksheets.Add(
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    else
                    {
                        // Sheet indexes are 1-based, so this picks the second sheet of the new
                        // workbook.
                        oSheetReestr = (Worksheet)oExcelApp.ActiveWorkbook.Sheets[2];
                    }
                    // The second sheet is named before the register is written, so it carries this
                    // name even when the register step fails.
                    oSheetReestr.Name = "Реєстр операцій";
                    // A register failure hands the workbook as far as it came to the user, with
                    // the register's message and a false result.
                    if (!this.ReestrToExel(this.tblReestr, oSheetReestr, out strMsg))
                    {
                        // The finally block still runs after this return: it hides the bar, hands
                        // Excel to the user and restores the culture.
                        oExcelApp.Visible = true;
                        return false;
                    }
                }
                // The header range spans from the first header cell to one past the last, and
                // making it bold happens only after the register sheet has been written.
                Microsoft.Office.Interop.Excel.Range rngAll = oSheetOsv.get_Range(oStart, oEnd);
                rngAll.Font.Bold = true;
                // Autofitting the entire columns measures the data rows as well as the header, so
                // the column widths follow the longest value.
                rngAll.EntireColumn.AutoFit();
                // Marking the workbook unsaved makes Excel prompt before closing, since the export
                // never writes the file to disk.
                oExcelApp.ActiveWorkbook.Saved = false;
                oExcelApp.Visible = true;
                return true;
            }
            catch (Exception ex)
            {
                // The exception text becomes the caller's message, replacing any message left by
                // the register step.
                strMsg = ex.Message;
                // The user gets the workbook as far as it came and owns (closes) it.
                oExcelApp.Visible = true;
                return false;
            }
            finally
            {
                // Runs on every exit from the try block, including both early returns, so the bar
                // ends hidden at zero whatever the outcome.
                if (this.pgrsBar != null)
                {
                    this.pgrsBar.Visible = false;
                    this.pgrsBar.Value = 0;
                }
                oSheetOsv = null;
                // Handing control to the user keeps the Excel instance alive after the reference
                // is dropped, so the user owns and closes the workbook.
                oExcelApp.UserControl = true;
                // Dropping the reference does not close Excel, because UserControl was set just
                // before; the visible workbook stays open for the user.
                oExcelApp = null;
                // Restoring the culture last means that even the Excel cleanup above runs under
                // en-US.
                Thread.CurrentThread.CurrentCulture = oSaveCulture;
            }
        }
        /// <summary>
        /// Реестр операций в Excel
        /// </summary>
        public bool ReestrToExel(System.Data.DataTable tbl, Worksheet oSheetReestr, out string strMsg)
        {
            // strMsg starts empty, so a successful register pass leaves the caller's message
            // empty.
            strMsg = string.Empty;
            // An empty register is not a failure: the method returns true with the no-data
            // message, and ToExel then returns true carrying that message even though the turnover
            // sheet was filled.
            if (tbl.Rows.Count <= 0)
            {
                strMsg = "Дані відсутні.";
                return true;
            }
            // This resets the bar that the outer method was already advancing; register rows then
            // drive it from zero.
            if (this.pgrsBar != null)
            {
                this.pgrsBar.Value = 0;
                this.pgrsBar.Minimum = 0;
                // This resets the shared progress bar, so the turnover progress shown by the
                // caller starts again from zero for the register rows.
                this.pgrsBar.Maximum = tbl.Rows.Count+3;
                this.pgrsBar.Visible = true;
            }
            object oStart = null, oEnd = null;
            // Register rows are laid out as follows: title on row 1, member text on row 2, row 3
            // blank, header on row 4 and data from row 5.
            int i = 1;
            try
            {
                // The title and member rows merge one column fewer than the table has, in the same
                // way as the turnover title.
                oSheetReestr.get_Range(oSheetReestr.Cells[i, 1],
                    oSheetReestr.Cells[i, tbl.Columns.Count - 1]).Merge(false);
                // The title uses dtOnDate, which keeps its default of the construction time when
                // the period constructor was used.
                oSheetReestr.Cells[i, 1] = string.Format("Реєстр операцій на : {0:dd.MM.yyyy}", 
                    this.dtOnDate);
                oSheetReestr.get_Range(oSheetReestr.Cells[i, 1],
                    oSheetReestr.Cells[i, 1]).Font.Bold = true;
                i++;
                oSheetReestr.get_Range(oSheetReestr.Cells[i, 1],
                    oSheetReestr.Cells[i, tbl.Columns.Count - 1]).Merge(false);
                // strMember is never assigned in this class, so this row holds its initial value.
                oSheetReestr.Cells[i, 1] = this.strMember;
                i++;
                i++;
                // Always true here, because the empty case returned above, so oStart is set before
                // the final formatting.
                if (tbl.Rows.Count > 0)
                {
                    int j = 0;
                    oStart = oSheetReestr.Cells[i, 1];
                    for (j = 0; j < tbl.Columns.Count; j++)
                    {
                        // Header captions follow the table's own column order; a name that is not
                        // listed is written as it stands.
                        switch (tbl.Columns[j].ColumnName)
                        {
                            case "OrderID":
                            case "MoveMoneyID":
                            case "MoveMoneyTypeID":
                            case "ContractID":
                                // These identifier columns get no header, but their values are
                                // still written in the data rows below, so such columns appear
                                // with a blank header.
                                break;
                            case "BrokerID":
                                oSheetReestr.Cells[i, j + 1] = "Код Брок.";
                                break;
                            case "ContractCode":
                                oSheetReestr.Cells[i, j + 1] = "Контракт";
                                break;
                            case "Account":
                                oSheetReestr.Cells[i, j + 1] = "Рахунок";
                                break;
                            case "CrossAccount":
                                oSheetReestr.Cells[i, j + 1] = "Корр.рах.";
                                break;
                            case "CurrencyCode":
                                oSheetReestr.Cells[i, j + 1] = "Код валюти";
                                break;
                            case "MoveDate":
                                oSheetReestr.Cells[i, j + 1] = "Дата";
                                break;
                            case "AgreementID":
                                oSheetReestr.Cells[i, j + 1] = "За дог. №";
                                break;
                            case "IsBlock":
                                oSheetReestr.Cells[i, j + 1] = "Блок.рах.";
                                break;
                            case "MoneyIn":
                                oSheetReestr.Cells[i, j + 1] = "Зарахування";
                                break;
                            case "MoneyOut":
                                oSheetReestr.Cells[i, j + 1] = "Списання";
                                break;
                            case "Description":
                                oSheetReestr.Cells[i, j + 1] = "Призначення";
                                break;
                            case "ClientCode":
                                oSheetReestr.Cells[i, j + 1] = "Клієнт (Код)";
                                break;
                            case "ClientName":
                                oSheetReestr.Cells[i, j + 1] = "Клієнт";
                                break;
                            default:
                                oSheetReestr.Cells[i, j + 1] = tbl.Columns[j].ColumnName;
                                break;
                        }
                    }
                    // After the loop j equals the column count, so the header range again ends one
                    // column past the last header.
                    oEnd = oSheetReestr.Cells[i, j + 1];
                    i++;
                    if (this.pgrsBar != null)
                    { this.pgrsBar.Increment(1); }
                    // Data rows start on row 5 and advance one sheet row per table row, with one
                    // progress step each.
                    for (int r = 0; r < tbl.Rows.Count; r++)
                    {
                        int j1 = 0;
                        for (j1 = 0; j1 < tbl.Columns.Count; j1++)
                        {
                            // A DBNull or false flag prints an empty cell and a true flag prints a
                            // plus sign, both centred in the cell.
                            if (tbl.Columns[j1].ColumnName.Equals(
                                "IsBlock", StringComparison.OrdinalIgnoreCase))
                            {
                                bool bIsBlock = (!Convert.IsDBNull(tbl.Rows[r][j1]) &&
                                    Convert.ToBoolean(tbl.Rows[r][j1]));
                                oSheetReestr.Cells[i, j1 + 1] =
                                    (bIsBlock ? "+" : "");
                                Range rng =
                                    (oSheetReestr.Cells[i, j1 + 1]
                                        as Range);
                                rng.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                rng.HorizontalAlignment = XlVAlign.xlVAlignCenter;

                            }
                            else
                            {
                                // Non-flag values are written as their string form; identifier
                                // columns that have no header caption are written here as well.
                                oSheetReestr.Cells[i, j1 + 1] =
                                tbl.Rows[r][j1].ToString();
                            }
                            // Money columns show two decimals with separators, and account columns
                            // show format 0, applied to the entire column on every row.
                            switch (tbl.Columns[j1].ColumnName)
                            {
                                case "MoneyIn":
                                case "MoneyOut":
                                    (oSheetReestr.Cells[i, j1 + 1] as Microsoft.Office.Interop.Excel.Range).EntireColumn.NumberFormat
                                        = "#,##0.00";
                                    break;
                                case "Account":
                                case "CrossAccount":
                                    (oSheetReestr.Cells[i, j1 + 1] as Microsoft.Office.Interop.Excel.Range).EntireColumn.NumberFormat
                                        = "0";
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Advances the sheet row; the progress steps match the header step plus
                        // one step per row, within Maximum, the row count plus three.
                        i++;
                        if (this.pgrsBar != null)
                        { this.pgrsBar.Increment(1); }
                    }
                }
                // Bolds the header row from oStart to oEnd and autofits those whole columns using
                // all register rows.
                Microsoft.Office.Interop.Excel.Range rngAll = oSheetReestr.get_Range(oStart, oEnd);
                rngAll.Font.Bold = true;
                rngAll.EntireColumn.AutoFit();
                return true;
            }
            catch (Exception ex)
            {
                // The exception text goes back to the caller, which then shows Excel with whatever
                // was written and returns false.
                strMsg = ex.Message;
                return false;
            }
            finally
            {
                // The finally block hides and resets the progress bar even when called from
                // ToExel, so the bar disappears before the caller has finished.
                if (this.pgrsBar != null)
                {
                    // This hides the shared bar even on success, before the outer method finishes
                    // its final formatting.
                    this.pgrsBar.Visible = false;
                    this.pgrsBar.Value = 0;
                }
            }
        }
        /// <summary>
        /// Выгрузим ОСВ в Excel
        /// Сначала ОСВ и на следующем листе Реестр
        /// </summary>
        public bool ToExelByPeriod(out string strMsg)
        {
            // Same culture handling as ToExel: the current culture is saved here and restored in
            // finally or on the early return below.
            CultureInfo oSaveCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            System.Data.DataTable tbl = this.tblOsv;
            strMsg = string.Empty;
            // A null or empty turnover table returns true with the no-data message without
            // starting Excel.
            if ((tbl == null) || (tbl.Rows.Count <= 0))
            {
                strMsg = "Дані відсутні.";
                Thread.CurrentThread.CurrentCulture = oSaveCulture;
                return true;
            }
            if (this.pgrsBar != null)
            {
                this.pgrsBar.Value = 0;
                this.pgrsBar.Minimum = 0;
                // Maximum is the row count plus two: one step for the header and one for each data
                // row.
                this.pgrsBar.Maximum = tbl.Rows.Count + 2;
                this.pgrsBar.Visible = true;
            }
            Worksheet oSheetOsv = null;
            Worksheet oSheetReestr = null;
            // Created outside the try block, so a failure to start Excel reaches the caller as an
            // exception.
            Microsoft.Office.Interop.Excel.Application oExcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            try
            {
                oExcelApp.Visible = false;
                oExcelApp.Workbooks.Add(Type.Missing);
                oSheetOsv = (Worksheet)oExcelApp.ActiveSheet;
                // Unlike ToExel, the first sheet here is named as a turnover statement.
                oSheetOsv.Name = "Обігово-сальдова відомість";
                object oStart = null, oEnd = null;
                // The heading takes six rows, 1 to 6; row 7 stays blank, the header goes on row 8
                // and data starts at row 9.
                int i = 1;
                // The heading block merges columns 1 to 11 because the period layout places the
                // data in fixed columns up to 11 regardless of the table's column order.
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 11]).Merge(false);
                oSheetOsv.Cells[i, 1] =
                    "Реєстр обліку зобов'язань щодо переказу Грошових коштів";
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 1]).Font.Bold = true;
                i++;
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 11]).Merge(false);
                oSheetOsv.Cells[i, 1] = 
                    "НА СТРОКОВОМУ РИНКУ ПАТ \"ОРІОН\"";
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 1]).Font.Bold = true;
                i++;
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 11]).Merge(false);
                // Both period dates use an explicit dd.MM.yyyy pattern, so the en-US culture does
                // not affect them.
                oSheetOsv.Cells[i, 1] = string.Format("за період з: {0:dd.MM.yyyy} по: {1:dd.MM.yyyy}",
                    this.dtStart, this.dtEnd);
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 1]).Font.Bold = true;
                i++;
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 11]).Merge(false);
                // The broker name, registration code and account rows print empty values when the
                // date constructor was used.
                oSheetOsv.Cells[i, 1] = string.Format("Учасник Біржових торгів: {0}",
                    this.strBrokerName);
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 1]).Font.Bold = true;
                i++;
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 11]).Merge(false);
                oSheetOsv.Cells[i, 1] = string.Format("Код за ЄДРПОУ :  {0}", this.strBrokerEdrpou);
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 1]).Font.Bold = true;
                i++;
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 11]).Merge(false);
                oSheetOsv.Cells[i, 1] = string.Format(
                    "№ рахунку обліку грошових коштів Учасника Біржових торгів :  {0}",
                    this.strBrokerAcc);
                oSheetOsv.get_Range(oSheetOsv.Cells[i, 1], oSheetOsv.Cells[i, 1]).Font.Bold = true;
                i++;
                i++;
                // Always true because of the guard at the top, so oStart and oEnd are set before
                // the final formatting.
                if (tbl.Rows.Count > 0)
                {
                    // Headers are written into fixed columns keyed by name, so table column order
                    // does not matter and unknown columns are dropped.
                    oStart = oSheetOsv.Cells[i, 1];
                    foreach (DataColumn col in tbl.Columns)
                    {
                        switch (col.ColumnName)
                        {
                            // Each known name writes its caption into a fixed sheet column from 1
                            // to 11; columns with any other name get neither a header nor data.
                            case "OnDate":
                                oSheetOsv.Cells[i, 1] = "Дата";
                                break;
                            case "SessionNum":
                                oSheetOsv.Cells[i, 2] = "№ ТС";
                                break;
                            case "Acc":
                                oSheetOsv.Cells[i, 3] = "Рахунок";
                                break;
                            case "IsBlock":
                                oSheetOsv.Cells[i, 4] = "Блок.рах";
                                break;
                            case "A_Before":
                                oSheetOsv.Cells[i, 5] = "Актив";
                                break;
                            case "P_Before":
                                oSheetOsv.Cells[i, 6] = "Пасив";
                                break;
                            case "Dt":
                                oSheetOsv.Cells[i, 7] = "Дебет";
                                break;
                            case "Ct":
                                oSheetOsv.Cells[i, 8] = "Кредит";
                                break;
                            case "A_After":
                                oSheetOsv.Cells[i, 9] = "Актив";
                                break;
                            case "P_After":
                                oSheetOsv.Cells[i, 10] = "Пасив";
                                break;
                            case "TradeResult":
                                oSheetOsv.Cells[i, 11] = "Фін.результат";
                                break;

                            default:
                                break;
                        }
                    }
                    // oEnd is column 12 although the turnover table only fills up to 11, so bold
                    // and autofit also cover column 12.
                    oEnd = oSheetOsv.Cells[i, 12];
                    // i is now the first data row, which is row 9 given the six heading rows.
                    i++;
                    if (this.pgrsBar != null)
                    { this.pgrsBar.Increment(1); }

                    // j holds the table row index derived from the sheet row; dFloat and dtBuf are
                    // scratch values reused for every cell.
                    int j = 0;
                    decimal dFloat = 0;
                    DateTime dtBuf = new DateTime();
                    // r runs over sheet rows starting at the first data row and j = r - i maps it
                    // back to the table row; for i = 9 and 3 rows, r takes 9, 10, 11 and j takes
                    // 0, 1, 2.
                    for(int r=i; r-i<tbl.Rows.Count; r++)
                    {
                        j = r - i;
                        // Within a row, columns are handled in table order, but each value goes to
                        // its fixed sheet column, so the output layout does not depend on that
                        // order.
                        foreach (DataColumn col in tbl.Columns)
                        {
                            switch (col.ColumnName)
                            {
                                case "OnDate":
                                    // A DBNull date leaves the date cell empty instead of writing
                                    // a default date.
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    dtBuf = Convert.ToDateTime(tbl.Rows[j][col.ColumnName]);
                                    // Dates are written as short-date strings under the en-US
                                    // culture set above, so they follow its month/day order rather
                                    // than the dd.MM.yyyy used in the titles.
                                    oSheetOsv.Cells[r, 1] = dtBuf.ToShortDateString();
                                    break;
                                case "SessionNum":
                                    // The session number is written as its string form, and DBNull
                                    // gives an empty cell.
                                    oSheetOsv.Cells[r, 2] = tbl.Rows[j][col.ColumnName].ToString();
                                    break;
                                case "Acc":
                                    // The leading apostrophe makes Excel store the account as
                                    // text, keeping leading zeros and full digits.
                                    oSheetOsv.Cells[r, 3] = string.Concat("'", tbl.Rows[j][col.ColumnName].ToString());
                                    break;
                                case "IsBlock":
                                    // A DBNull flag counts as not blocked, so it prints a minus
                                    // sign.
                                    bool bIsBlock = (!Convert.IsDBNull(tbl.Rows[j][col.ColumnName]) &&
                                    Convert.ToBoolean(tbl.Rows[j][col.ColumnName]));
                                    // Unlike the single-date export, an unblocked account shows
                                    // "-" here rather than an empty cell.
                                    oSheetOsv.Cells[r, 4] = (bIsBlock ? "+" : "-");
                                    // The flag cell is centred both vertically and horizontally.
                                    Range rng =
                                        (oSheetOsv.Cells[r, 4]
                                            as Range);
                                    rng.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    rng.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                                    break;
                                case "A_Before":
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    // Amounts are written as "N2" strings under en-US, for example
                                    // 1234.5 becomes "1,234.50"; a DBNull amount leaves the cell
                                    // empty.
                                    oSheetOsv.Cells[r, 5] = dFloat.ToString("N2");
                                    break;
                                case "P_Before":
                                    // Each balance and turnover amount follows the same pattern:
                                    // DBNull leaves the cell blank, and any other value is
                                    // converted to decimal and written with N2 formatting.
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    oSheetOsv.Cells[r, 6] = dFloat.ToString("N2");
                                    break;
                                case "Dt":
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    oSheetOsv.Cells[r, 7] = dFloat.ToString("N2");
                                    break;
                                case "Ct":
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    oSheetOsv.Cells[r, 8] = dFloat.ToString("N2");
                                    break;
                                case "A_After":
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    oSheetOsv.Cells[r, 9] = dFloat.ToString("N2");
                                    break;
                                case "P_After":
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    oSheetOsv.Cells[r, 10] = dFloat.ToString("N2");
                                    break;
                                case "TradeResult":
                                    // Financial result uses an if block rather than an early
                                    // break, but the outcome is the same: DBNull leaves column 11
                                    // blank.
                                    if (!Convert.IsDBNull(tbl.Rows[j][col.ColumnName]))
                                    {
                                        dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                        oSheetOsv.Cells[r, 11] = dFloat.ToString("N2");
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                        // One progress step per table row; together with the header step, this
                        // reaches Maximum exactly.
                        if (this.pgrsBar != null)
                                { this.pgrsBar.Increment(1); }
                    }
                    // As in ToExel, a missing second sheet is added and an existing one is reused
                    // for the register.
                    if (oExcelApp.ActiveWorkbook.Sheets.Count < 2)
                    {
                        oSheetReestr = (Worksheet)oExcelApp.Worksheets.Add(
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    else
                    {
                        oSheetReestr = (Worksheet)oExcelApp.ActiveWorkbook.Sheets[2];
                    }
                    // Named before the register is filled, so the name stays even if the register
                    // step fails.
                    oSheetReestr.Name = "Реєстр операцій";
                    // A register failure ends as in the single-date export.
                    if (!this.ReestrToExelByPeriod(this.tblReestr, oSheetReestr, out strMsg))
                    {
                        oExcelApp.Visible = true;
                        return false;
                    }
                }
                // Bold and autofit cover the header row from column 1 to 12; autofit applies to
                // the entire columns, data rows included.
                Microsoft.Office.Interop.Excel.Range rngAll = oSheetOsv.get_Range(oStart, oEnd);
                rngAll.Font.Bold = true;
                rngAll.EntireColumn.AutoFit();
                // Left unsaved so that Excel asks before the user closes the workbook.
                oExcelApp.ActiveWorkbook.Saved = false;
                oExcelApp.Visible = true;
                return true;
            }
            catch (Exception ex)
            {
                // A failure anywhere in the turnover or register writing ends here with the
                // exception text, and the partial workbook is shown.
                strMsg = ex.Message;
                // The user gets the workbook as far as it came and owns (closes) it.
                oExcelApp.Visible = true;
                return false;
            }
            finally
            {
                // Same cleanup as ToExel: the bar is hidden, Excel is handed to the user and the
                // culture is restored on every path out of the try block.
                if (this.pgrsBar != null)
                {
                    this.pgrsBar.Visible = false;
                    this.pgrsBar.Value = 0;
                }
                oSheetOsv = null;
                oExcelApp.UserControl = true;
                oExcelApp = null;
                Thread.CurrentThread.CurrentCulture = oSaveCulture;
            }
        }

        /// <summary>
        /// Period variant of the operations register with a fixed twelve-column layout; the table
        /// must contain an IsBlock column because every cell reads it by name.
        /// </summary>
        public bool ReestrToExelByPeriod(System.Data.DataTable tbl, Worksheet oSheetReestr, out string strMsg)
        {
            // Starts with an empty message, so success returns an empty message to the caller.
            strMsg = string.Empty;
            // An empty register returns true with the no-data message, and ToExelByPeriod then
            // returns true carrying that message.
            if (tbl.Rows.Count <= 0)
            {
                strMsg = "Дані відсутні.";
                return true;
            }
            if (this.pgrsBar != null)
            {
                this.pgrsBar.Value = 0;
                this.pgrsBar.Minimum = 0;
                // Maximum is row count plus three, one step for the header and one per row, with
                // spare headroom.
                this.pgrsBar.Maximum = tbl.Rows.Count + 3;
                this.pgrsBar.Visible = true;
            }
            try
            {
                object oStart = null, oEnd = null;
                // Register rows are laid out as follows: period title on row 1, broker name on row
                // 2, row 3 blank, header on row 4 and data from row 5.
                int i = 1;
                oSheetReestr.get_Range(oSheetReestr.Cells[i, 1],
                    oSheetReestr.Cells[i, 12]).Merge(false);
                // The period dates come from the period constructor and are formatted as
                // dd.MM.yyyy, independent of culture.
                oSheetReestr.Cells[i, 1] = string.Format(
                    "Реєстр операцій за період з : {0:dd.MM.yyyy} по : {1:dd.MM.yyyy}",
                    this.dtStart,this.dtEnd);
                oSheetReestr.get_Range(oSheetReestr.Cells[i, 1],
                    oSheetReestr.Cells[i, 1]).Font.Bold = true;
                i++;
                // The broker name row is not merged, so a long name spills across the empty cells
                // to its right.
                oSheetReestr.Cells[i, 1] = this.strBrokerName;
                i++;
                i++;
                if (tbl.Rows.Count > 0)
                {
                    // oStart is the first header cell, reused for the header bold range and the
                    // final autofit range.
                    oStart = oSheetReestr.Cells[i, 1];
                    foreach (DataColumn col in tbl.Columns)
                    {
                        switch (col.ColumnName)
                        {
                            // Headers go into fixed columns 1 to 12 keyed by name, so table column
                            // order does not change the layout.
                            case "MoveDate":
                                oSheetReestr.Cells[i, 1] = "Дата";
                                // MoveDate feeds two sheet columns, date and time, so the
                                // remaining columns are shifted one to the right of their header
                                // order.
                                oSheetReestr.Cells[i, 2] = "Час";
                                break;
                            case "SessionNum":
                                oSheetReestr.Cells[i, 3] = "№ ТС";
                                break;
                            case "ContractCode":
                                oSheetReestr.Cells[i, 4] = "Контракт";
                                break;
                            case "IsBlock":
                                oSheetReestr.Cells[i, 5] = "Блок.рах.";
                                break;
                            case "Account":
                                oSheetReestr.Cells[i, 6] = "Рахунок";
                                break;
                            case "AgreementID":
                                oSheetReestr.Cells[i, 7] = "За дог. №";
                                break;
                            case "MoneyIn":
                                oSheetReestr.Cells[i, 8] = "Зарахування";
                                break;
                            case "MoneyOut":
                                oSheetReestr.Cells[i, 9] = "Списання";
                                break;
                            case "Description":
                                oSheetReestr.Cells[i, 10] = "Призначення";
                                break;
                            case "ClientCode":
                                oSheetReestr.Cells[i, 11] = "Клієнт (Код)";
                                break;
                            case "ClientName":
                                oSheetReestr.Cells[i, 12] = "Клієнт";
                                break;
                            // These columns are recognised but deliberately left out of the sheet,
                            // both here and in the data loop.
                            case "OrderID":
                            case "MoveMoneyID":
                            case "MoveMoneyTypeID":
                            case "ContractID":
                            case "BrokerID":
                            case "CurrencyCode":
                            case "CrossAccount":
                                break;
                            default:
                                break;
                        }
                    }
                    // oEnd first marks column 12 of the header row, so bolding covers exactly the
                    // twelve header cells.
                    oEnd = oSheetReestr.Cells[i, 12];
                    // Here bold is applied right after writing headers, since oEnd is moved
                    // further down below and the final range no longer matches the header row.
                    oSheetReestr.get_Range(oStart,oEnd).Font.Bold = true;
                    i++;
                    if (this.pgrsBar != null)
                    { this.pgrsBar.Increment(1); }
                    int j = 0;
                    decimal dFloat = 0;
                    DateTime dtBuf = new DateTime();
                    // Sheet row r maps to table row j = r - i, as in the turnover loop; with i = 5
                    // and three rows, r runs 5 to 7.
                    for (int r = i; r - i < tbl.Rows.Count; r++)
                    {
                        j = r - i;
                        foreach (DataColumn col in tbl.Columns)
                        {
                            // The block flag is read once per cell for the row so the IsBlock and
                            // Account cells can both be shaded grey for blocked accounts.
                            bool bIsBlock = (!System.Convert.IsDBNull(tbl.Rows[j]["IsBlock"]) &&
                                                System.Convert.ToBoolean(tbl.Rows[j]["IsBlock"]));
                            // Each value goes to its fixed column, and most cells are top-aligned
                            // so that multi-line description and client cells line up with the
                            // rest of the row.
                            switch (col.ColumnName)
                            {
                                case "MoveDate":
                                    // A DBNull timestamp leaves both the date and time cells empty
                                    // and unaligned.
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    (oSheetReestr.Cells[r, 1] as Microsoft.Office.Interop.Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                                    (oSheetReestr.Cells[r, 2] as Microsoft.Office.Interop.Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                                    dtBuf = Convert.ToDateTime(tbl.Rows[j][col.ColumnName]);
                                    // Date and time are split into two cells with explicit
                                    // patterns; for example, 14:05:09 on the 3rd of March prints
                                    // as 03.03.yyyy in column 1 and 14:05:09 in column 2.
                                    oSheetReestr.Cells[r, 1] = dtBuf.ToString("dd.MM.yyyy");
                                    oSheetReestr.Cells[r, 2] = dtBuf.ToString("HH:mm:ss");
                                    break;
                                case "SessionNum":
                                    (oSheetReestr.Cells[r, 3] as Microsoft.Office.Interop.Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                                    oSheetReestr.Cells[r, 3] = tbl.Rows[j][col.ColumnName].ToString();
                                    break;
                                case "ContractCode":
                                    (oSheetReestr.Cells[r, 4] as Microsoft.Office.Interop.Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                                    oSheetReestr.Cells[r, 4] = tbl.Rows[j][col.ColumnName].ToString();
                                    break;
                                case "IsBlock":
                                    Microsoft.Office.Interop.Excel.Range rngCell = (oSheetReestr.Cells[r, 5] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    // A blocked account prints a plus sign and an unblocked or
                                    // DBNull flag prints a minus sign.
                                    oSheetReestr.Cells[r, 5] = (bIsBlock ? "+" : "-");
                                    Range rng = (oSheetReestr.Cells[r, 5] as Microsoft.Office.Interop.Excel.Range);
                                    // The later centre alignment replaces the top alignment set on
                                    // the same cell just above.
                                    rng.VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    rng.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                                    if(bIsBlock)
                                        rng.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                                    break;
                                case "Account":
                                    // The account cell is shaded with the same flag read for the
                                    // row, so both cells of a blocked account turn grey.
                                    rngCell = (oSheetReestr.Cells[r, 6] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    if(bIsBlock)
                                        rngCell.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                                    // The leading apostrophe stores the account as text in Excel.
                                    oSheetReestr.Cells[r, 6] = string.Concat("'",
                                        tbl.Rows[j][col.ColumnName].ToString());
                                    break;
                                case "AgreementID":
                                    // A DBNull agreement leaves the cell blank; a non-numeric
                                    // value makes Convert.ToDecimal throw, which ends the method
                                    // with false.
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    rngCell = (oSheetReestr.Cells[r, 7] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    // Agreement numbers of zero or less are left blank, so zero
                                    // does not appear as an agreement; values are printed with
                                    // "N0" group separators under en-US, for example 12345 as
                                    // "12,345".
                                    if(dFloat > 0){
                                        oSheetReestr.Cells[r, 7] = dFloat.ToString("N0");
                                    }
                                    break;
                                case "MoneyIn":
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    rngCell = (oSheetReestr.Cells[r, 8] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    // Money amounts are written as N2 strings under en-US, for
                                    // example 1500 as 1,500.00; DBNull leaves the cell blank.
                                    oSheetReestr.Cells[r, 8] = dFloat.ToString("N2");
                                    break;
                                case "MoneyOut":
                                    if (Convert.IsDBNull(tbl.Rows[j][col.ColumnName])) break;
                                    rngCell = (oSheetReestr.Cells[r, 9] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    dFloat = Convert.ToDecimal(tbl.Rows[j][col.ColumnName]);
                                    oSheetReestr.Cells[r, 9] = dFloat.ToString("N2");
                                    break;
                                case "Description":
                                    rngCell = (oSheetReestr.Cells[r, 10] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    // Description and client name get a fixed width with wrapping;
                                    // the later autofit over these columns can change that width
                                    // again.
                                    rngCell.EntireColumn.ColumnWidth = 60;
                                    rngCell.WrapText = true;
                                    oSheetReestr.Cells[r, 10] = tbl.Rows[j][col.ColumnName].ToString();
                                    break;
                                case "ClientCode":
                                    rngCell = (oSheetReestr.Cells[r, 11] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    oSheetReestr.Cells[r, 11] = tbl.Rows[j][col.ColumnName].ToString();
                                    break;
                                case "ClientName":
                                    rngCell = (oSheetReestr.Cells[r, 12] as Microsoft.Office.Interop.Excel.Range);
                                    rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                                    // Client name gets a fixed width of 50 with wrapping, set
                                    // again for every row.
                                    rngCell.EntireColumn.ColumnWidth = 50;
                                    rngCell.WrapText = true;
                                    oSheetReestr.Cells[r, 12] = tbl.Rows[j][col.ColumnName].ToString();
                                    break;
                                case "OrderID":
                                case "MoveMoneyID":
                                case "MoveMoneyTypeID":
                                case "ContractID":
                                case "BrokerID":
                                case "CurrencyCode":
                                case "CrossAccount":
                                    break;
                                default:
                                    break;
                            }
                        }
                        // One progress step per table row, after the single header step.
                        if (this.pgrsBar != null)
                        { this.pgrsBar.Increment(1); }
                    }
                    // After the loop j is the last table row index, so i is moved to the last
                    // written sheet row; for i = 5 and 3 rows, j = 2 and i becomes 7.
                    i += j;
                }
                // When the table is empty the method has already returned, so oStart is always set
                // here and the autofit range spans header through last data row.
                oEnd = oSheetReestr.Cells[i, 12];
                // Autofit runs on the entire columns from 1 to 12, so it also adjusts the widths
                // set for the description and client name columns.
                oSheetReestr.get_Range(oStart, oEnd).EntireColumn.AutoFit();
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is returned, and the outer method shows the partial workbook
                // and returns false.
                strMsg = ex.Message;
                return false;
            }
            finally
            {
                // Hides and resets the shared bar on every exit, before ToExelByPeriod applies its
                // final formatting.
                if (this.pgrsBar != null)
                {
                    this.pgrsBar.Visible = false;
                    this.pgrsBar.Value = 0;
                }
            }
        }
    }
}
