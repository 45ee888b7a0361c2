/*
 * Detects or strips a fixed set of punctuation characters such as ~, !, @, #, %, *, ' and square
 * brackets using one shared compiled regex: Check reports whether any is present, Replace removes
 * every occurrence, so "a'b[c]" becomes "abc".
 */
using System;
using System.Text.RegularExpressions;

namespace UIConfig.Filter
{
    public static class CStringChecked
    {
        public const string strCheckedChars = @"[~`!@#$%^&*'*\[\]]";
        public static Regex regex = new Regex(strCheckedChars,
                                  RegexOptions.Compiled
                                | RegexOptions.CultureInvariant
                                | RegexOptions.IgnoreCase
                                | RegexOptions.IgnorePatternWhitespace);
        public static string Replace(string str)
        {
            return regex.Replace(str, "");
        }
        public static bool Check(string str)
        {
            return regex.IsMatch(str);
        }

    }
}
