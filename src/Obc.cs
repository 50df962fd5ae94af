/*
 * String extensions that remove regex matches using a pattern chosen by the E.G9 mode, pull a
 * CDATA-style match out of text with a regex built on first use, and test whether a path names an
 * existing file.
 */
using System.Text.RegularExpressions;
using DwrUtility;
using Tool.Models;

namespace Tool.Common
{
    static class Obc
    {
        private static readonly Regex CommentRegex = new Regex(Tg.Li);
        private static readonly Regex CommentOrScriptRegex = new Regex(So.Rx);
        internal static string Rsc(this string html)
        {
            if (html.IsWhiteSpace())
            {
                return html;
            }

            switch (E.G9)
            {
                case Dte.Yf:
                    return CommentOrScriptRegex.Replace(html, "");
                default:
                    return CommentRegex.Replace(html, "");
            }
        }


        static Regex CdataRegex { get; set; }
        /// <summary>
        /// 获取<![CDATA[匹配的内容(首尾的"[]CDATA]]>")
        /// 如果没有，会返回本身
        /// </summary>
        public static string Rq(this string text)
        {
            if (text.IsWhiteSpace())
            {
                return text;
            }
            text = text.Trim();
            // CdataRegex is built once from Cmp.Qs on first use and reused by later calls.
            if (CdataRegex == null)
            {
                CdataRegex = Cmp.Qs();
            }
            var match = CdataRegex.Match(text);
            if (!match.Success)
            {
                // With no match, the input comes back trimmed, not exactly as it was passed in.
                return text;
            }
            return match.Value?.Trim();
        }
        internal static bool Fe(this string path)
        {
            // File.Exists returns false for null, empty or invalid paths instead of throwing.
            return System.IO.File.Exists(path);
        }
    }
}
