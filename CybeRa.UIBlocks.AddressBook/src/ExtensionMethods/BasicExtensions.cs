/*
 * Adds a string extension that tests whether a string holds any character of another.
 */
using System;

namespace ExtensionMethods
{
    public static class BasicExtensions
    {
        #region Strings

        public static bool ContainsAnyOf(this string str, string value)
        {
            // Matches single characters, not substrings, so an empty value finds nothing.
            if(str.IndexOfAny(value.ToCharArray()) >= 0)
            {
                return true;
            }
            return false;
        }

        #endregion // Strings
    }
}
