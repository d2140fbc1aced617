using System;

namespace ___codefort
{
    /// <summary>
    /// Text helpers.
    /// </summary>
    internal static class Tip
    {
        /// <summary>
        /// How two texts are compared.
        /// </summary>
        internal enum TextComparison
        {
            CaseInsensitive
        }

        /// <summary>
        /// Determines whether two texts are equal; two null texts are equal.
        /// </summary>
        internal static bool Equals(string left, string right, TextComparison comparison)
        {
            return string.Equals(left, right, comparison == TextComparison.CaseInsensitive ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }
    }
}
