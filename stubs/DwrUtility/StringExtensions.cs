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
        public static bool IsWhiteSpace(this string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }

        public static bool HasValue(this string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }

        public static bool IsEquals(this string text, string other)
        {
            return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsStartsWith(this string text, string value)
        {
            return text != null && text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
        }

        public static string TrimEndSlash(this string path)
        {
            return path?.TrimEnd('/', '\\');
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
