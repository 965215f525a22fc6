/*
 * Small string cuts: the left or right end of a string and the text between two markers.
 */
using System;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string text, int length)
        {
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Right(string text, int length)
        {
            return text.Substring(Math.Max(0, text.Length - length));
        }

        /// <summary>The text between the first start and the end after it; "" when either is missing.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start);
            int to = from < 0 ? -1 : text.IndexOf(end, from + start.Length);
            return to < 0 ? "" : text.Substring(from + start.Length, to - from - start.Length);
        }
    }
}
