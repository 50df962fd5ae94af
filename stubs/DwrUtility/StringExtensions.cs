/*
 * Replacement for the outside DwrUtility library, which no registry serves: only the string
 * extensions that Tool.Common calls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DwrUtility
{
    public static class StringExtensions
    {
        public static bool IsWhiteSpace(this string a)
        {
            return string.IsNullOrWhiteSpace(a);
        }

        public static bool HasValue(this string a)
        {
            return !string.IsNullOrWhiteSpace(a);
        }

        public static bool IsEquals(this string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsStartsWith(this string a, string value)
        {
            return a != null && a.StartsWith(value, StringComparison.OrdinalIgnoreCase);
        }

        public static string TrimEndSlash(this string a)
        {
            return a?.TrimEnd('/', '\\');
        }

        public static void CreateDirByFilePath(this string filePath)
        {
            var dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        public static string ToStr(this IEnumerable<string> items, string separator)
        {
            return string.Join(separator, items);
        }
    }
}
