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

        internal static string ToExcludeInvalidCharacters(string name)
        {
            return new string((name ?? "").Where(c => c >= ' ' && InvalidCharacters.IndexOf(c) < 0).ToArray());
        }

        internal static string Tes(string path)
        {
            return path.TrimEndSlash();
        }

        /// <summary> The absolute Uri, or null when the string is not one. </summary>
        internal static Uri ToUr(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri : null;
        }

        /// <summary> The query's entries, split at "&amp;", blanks skipped. </summary>
        internal static IEnumerable<string> ToQueryList(Uri uri)
        {
            return uri.Query.TrimStart('?').Split('&').Where(s => s.HasValue());
        }
    }
}
