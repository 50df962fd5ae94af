/*
 * Helpers that turn strings into file-name parts, URIs and query entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DwrUtility;

namespace Tool.Common
{
    static class Obe
    {
        // The same set on every OS: what Windows forbids in a file name, control characters included.
        private const string InvalidCharacters = "<>:\"/\\|?*";

        internal static string ToExcludeInvalidCharacters(string a)
        {
            return new string((a ?? "").Where(c => c >= ' ' && InvalidCharacters.IndexOf(c) < 0).ToArray());
        }

        internal static string Tes(string a)
        {
            return a.TrimEndSlash();
        }

        /// <summary> The absolute Uri, or null when the string is not one. </summary>
        internal static Uri ToUr(string a)
        {
            return Uri.TryCreate(a, UriKind.Absolute, out var uri) ? uri : null;
        }

        /// <summary> The query's entries, split at "&amp;", blanks skipped. </summary>
        internal static IEnumerable<string> ToQueryList(Uri uri)
        {
            return uri.Query.TrimStart('?').Split('&').Where(s => s.HasValue());
        }
    }
}
