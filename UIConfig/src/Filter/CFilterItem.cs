/*
 * Builds one filter clause for a single grid column from the text a user typed, using the column's
 * data type to choose how that text is parsed and written. An item comes either from explicit
 * values or from a DataGridViewColumn, which copies the bound property name, header and value type
 * and leaves the filter value empty. GenerateItemString turns DataPropertyName and FilterValue
 * into a parenthesised clause: a like-pattern for strings, an equality for numbers and booleans,
 * and a one-day range for dates. On unparsable text or an unhandled type it returns an empty
 * string and names the column's header in its out parameter.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace UIConfig.Filter
{
    public class CFilterItem
    {
        /// <summary>
        /// Fragments that GenerateItemString joins; the spaces they carry pad every clause, e.g. a
        /// string column Name with value ab gives " (Name like  '%ab%' ) ".
        /// </summary>
        protected const string sLike = " like ";
        protected const string sQl = " '%";
        protected const string sQr = "%' ";
        protected const string sSl = " (";
        protected const string sSr = ") ";
        protected const string sEqual = " = ";

        //---------------------------------------
        private string strDataPropertyName = String.Empty;
        private string strHeaderText = String.Empty;
        private string strFilterValue = String.Empty;
        private Type tDataType;
        private int nUnionID;

        public CFilterItem(string strDataPropertyName, string strHeaderText,
            string strFilterValue, Type tDataType, int nUnionID)
        {
            this.strDataPropertyName = strDataPropertyName;
            this.strHeaderText = strHeaderText;
            this.strFilterValue = strFilterValue;
            this.tDataType = tDataType;
            this.nUnionID = nUnionID;

        }

        /// <summary>
        /// FilterValue keeps its empty initial value and UnionID stays 0, so GenerateItemString
        /// returns an empty string until FilterValue is set.
        /// </summary>
        public CFilterItem(DataGridViewColumn clmn)
        {
            strDataPropertyName = clmn.DataPropertyName;
            strHeaderText = clmn.HeaderText;
            tDataType = clmn.ValueType;
        }
        //------------------------------------------------

        public string DataPropertyName
        {
            get { return strDataPropertyName; }
            set { strDataPropertyName = value; }
        }


        public string HeaderText
        {
            get { return strHeaderText; }
            set { strHeaderText = value; }
        }


        public string FilterValue
        {
            get { return strFilterValue; }
            set { strFilterValue = value; }
        }


        public Type DataType
        {
            get { return tDataType; }
            set { tDataType = value; }
        }


        //Условие обьединения. 0 - AND. 1 и более - OR с соответствующими "скобками"
        public int UnionID
        {
            get { return nUnionID; }
            set { nUnionID = value; }
        }

        //--------------------------------------------
        private bool Boolean_Parse(string val, out bool bVal)
        {
            // Maps a fixed set of yes/no words and symbols, compared ignoring case, onto "true" or
            // "false" before parsing; any other text reaches Boolean.TryParse unchanged. Traces:
            // "+" gives true, "0" gives false, "maybe" fails and leaves bVal false.
            bVal = true;
            string str;
            if (val.Equals("Так", StringComparison.OrdinalIgnoreCase) ||
                val.Equals("+", StringComparison.OrdinalIgnoreCase) ||
                val.Equals("Да", StringComparison.OrdinalIgnoreCase) ||
                val.Equals("Yes", StringComparison.OrdinalIgnoreCase) ||
                val.Equals("True", StringComparison.OrdinalIgnoreCase) ||
                val.Equals("1", StringComparison.OrdinalIgnoreCase))
            {
                str = "true";
            }
            else if (val.Equals("Ні", StringComparison.OrdinalIgnoreCase) ||
                 val.Equals("-", StringComparison.OrdinalIgnoreCase) ||
                 val.Equals("Нет", StringComparison.OrdinalIgnoreCase) ||
                 val.Equals("No", StringComparison.OrdinalIgnoreCase) ||
                 val.Equals("False", StringComparison.OrdinalIgnoreCase) ||
                 val.Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                str = "false";
            }
            else str = val;

            return Boolean.TryParse(str, out bVal);

        }
        /// <summary>
        /// Callers tell the outcomes apart by strErrConvert: a blank filter returns an empty clause
        /// with an empty error, while a failed parse or an unsupported type returns an empty clause
        /// with the header text in the error.
        /// </summary>
        public string GenerateItemString(out string strErrConvert)
        {
            strErrConvert = String.Empty;
            string valReturn = String.Empty;

            StringBuilder builder = new StringBuilder();
            // A value of only spaces counts as no filter at all, not as a conversion error.
            if (strFilterValue.Trim().Length > 0)
            {
                if (this.tDataType == typeof(string))
                {
                    // Single quotes are doubled so a quote inside the value does not end the
                    // quoted pattern early, and the % on both sides makes it a substring match:
                    // O'Brien becomes '%O''Brien%'.
                    builder.Append(sSl).Append(strDataPropertyName).Append(sLike).Append(sQl)
                        .Append(strFilterValue.Replace("'", "''")).Append(sQr).Append(sSr);
                }
                else if (this.tDataType == typeof(Int16))
                {
                    Int16 nVal = 0;
                    // Text outside the Int16 range fails here too, e.g. "40000" exceeds 32767, so
                    // the header plus " !" is reported instead of a clause.
                    if (!Int16.TryParse(strFilterValue, out nVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    builder.Append(sSl).Append(strDataPropertyName).Append(sEqual).
                        Append(nVal).Append(sSr);
                }
                else if (this.tDataType == typeof(Int32))
                {
                    Int32 nVal = 0;
                    if (!Int32.TryParse(strFilterValue, out nVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    // A Qty column with text "42" yields " (Qty = 42) ".
                    builder.Append(sSl).Append(strDataPropertyName).Append(sEqual).
                        Append(nVal).Append(sSr);
                }
                else if (this.tDataType == typeof(Int64))
                {
                    Int64 nVal = 0;
                    if (!Int64.TryParse(strFilterValue, out nVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    builder.Append(sSl).Append(strDataPropertyName).Append(sEqual).
                        Append(nVal).Append(sSr);
                }
                else if (this.tDataType == typeof(float))
                {
                    float fVal = 0;
                    if (!float.TryParse(strFilterValue, out fVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    // Parsing and ToString both follow the current culture, so under a
                    // comma-decimal culture "2,5" parses to 2.5, prints as "2,5" and is written as
                    // 2.5 once the comma is replaced with a dot.
                    builder.Append(sSl).Append(strDataPropertyName).Append(sEqual)
                        .Append(fVal.ToString().Replace(',', '.')).Append(sSr);
                }
                else if (this.tDataType == typeof(double))
                {
                    double nVal = 0;
                    if (!double.TryParse(strFilterValue, out nVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    // Same dot conversion as the float branch, applied to the double value.
                    builder.Append(sSl).Append(strDataPropertyName).Append(sEqual)
                        .Append(nVal.ToString().Replace(',', '.')).Append(sSr);
                }
                else if (this.tDataType == typeof(decimal))
                {
                    decimal dVal = 0;
                    if (!decimal.TryParse(strFilterValue, out dVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    // Same dot conversion as the float branch, applied to the decimal value.
                    builder.Append(sSl).Append(strDataPropertyName).Append(sEqual)
                        .Append(dVal.ToString().Replace(',', '.')).Append(sSr);
                }
                else if (this.tDataType == typeof(DateTime))
                {
                    DateTime tVal = DateTime.Today;
                    // The text is read with the current culture's date formats; only the date part
                    // is used below.
                    if (!DateTime.TryParse(strFilterValue, out tVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    // The literals are written as M/dd/yyyy in the invariant culture. A typed day
                    // D gives Col >= #D# AND Col < #D+1#, both at midnight; any time of day in
                    // the input is dropped by .Date.
                    builder.Append(sSl).Append(string.Format(CultureInfo.InvariantCulture, strDataPropertyName + " >= #{0:M/dd/yyyy}# AND " + strDataPropertyName + " < #{1:M/dd/yyyy}#", tVal.Date, tVal.Date.AddDays(1)))
                    .Append(sSr);
                }
                else if (this.tDataType == typeof(bool))
                {
                    bool bVal = true;
                    if (!Boolean_Parse(strFilterValue, out bVal))
                    {
                        strErrConvert = strHeaderText + " !";
                        return valReturn;
                    }
                    // StringBuilder writes the parsed bool as True or False, so "Yes" on an Active
                    // column gives " (Active = True) ".
                    builder.Append(sSl).Append(strDataPropertyName).Append(sEqual)
                        .Append(bVal).Append(sSr);
                }
                else
                {
                    // Any other value type, e.g. byte or Guid, is rejected with this message
                    // rather than producing a clause.
                    strErrConvert = strHeaderText + ": Тип поля не підтримується  !";
                    return valReturn;
                }

                return builder.ToString();
            }
            else
                return String.Empty;

        }
    }
}
