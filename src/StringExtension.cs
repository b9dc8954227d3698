/*
 * Adds a Contains overload on string that takes a StringComparison and delegates the search to
 * IndexOf.
 */
using System;

namespace MIRETEC
{
    public static class StringExtension
    {

        public static bool Contains(this string str, string substring,
                           StringComparison comp)
        {
            // Validates before searching: a null substring throws ArgumentNullException, and a
            // cast value outside the enum, e.g. (StringComparison)99, throws ArgumentException.
            if (substring == null)
                throw new ArgumentNullException("substring",
                                             "substring cannot be null.");
            else if (!Enum.IsDefined(typeof(StringComparison), comp))
                throw new ArgumentException("comp is not a member of StringComparison",
                                          "comp");

            // IndexOf returns -1 when there is no match and 0 for an empty substring, so an empty
            // substring gives true.
            return str.IndexOf(substring, comp) >= 0;
        }
    }
}
