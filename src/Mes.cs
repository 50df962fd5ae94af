/*
 * Turns a download address into a relative folder and a file name, and repairs addresses with a
 * malformed scheme. Gpnbu parses the address and takes the name from its path or from a configured
 * header name. For some extensions it extends that name with query entries, then GetPath and the
 * mode settings in E decide the folder. Grn supplies a name from a path that ends in a slash, Dei
 * caches a composed value in the static Cached, and GetSaveDirPath resolves the save root.
 */
using DwrUtility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Tool.Models;

namespace Tool.Common
{
    class Mes
    {
        private static readonly Regex BackslashRegex = new Regex(@"\\");
        /// <summary>
        /// Returns the fragment from the first "#" onward, with the "#" kept: "a.html#top" gives
        /// "#top". It returns an empty string when there is no "#" or the input is blank.
        /// </summary>
        internal static string Gav(string url)
        {
            if (url.IsWhiteSpace())
            {
                return "";
            }
            var loc = url.IndexOf("#", StringComparison.OrdinalIgnoreCase);
            if (loc == -1)
            {
                return "";
            }
            return url.Substring(loc, url.Length - loc);
        }

        private static string Cached { get; set; }

        static readonly Regex RegDir = new Regex(Fs.Fc, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary> 获取文件信息 </summary>
        internal static void Gpnbu(string url, out string filePath, out string fileName, string defaultName, Tem typeEnum, string fileHeaderName, Fze fe)
        {
            // These defaults are what callers receive when the address cannot be parsed.
            filePath = "/";
            fileName = "404";
            var uri = Obe.ToUr(Aog.C(url));
            if (uri == null)
            {
                return;
            }

            //fileHeaderName配置了直接用
            var absolutePath = Gv.C && !fileHeaderName.IsWhiteSpace()
                ? fileHeaderName
                : uri.AbsolutePath;
            fileName = Path.GetFileNameWithoutExtension(absolutePath);


            var suffix = Path.GetExtension(absolutePath) ?? "";
            // For these four extensions, up to five query entries are joined with "_" and added
            // after a "-". The result is then URL-decoded, so the same page with different queries
            // gets different names.
            if (suffix.IsEquals(Tz.Wd) || suffix.IsEquals(Tz.Cz) || suffix.IsEquals(Tz.Pm) || suffix.IsEquals(Tz.Ej))
            {
                var queryList = Obe.ToQueryList(uri)
                    .Take(5)
                    .ToList();
                if (queryList.Count > 0)
                {
                    var queryListStr = string.Join("_", queryList);
                    if (queryListStr.Any())
                    {
                        var fileNameMore = new List<string> { fileName, queryListStr }.ToStr("-");
                        fileName = HttpUtility.UrlDecode(fileNameMore);
                    }
                }
            }
            var useDefaultName = false;
            // A blank name falls back to defaultName and is marked so the forced-name branch below
            // can try Grn. A name longer than 256 characters is cut to its first 256.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                useDefaultName = true;
                fileName = defaultName;
            }
            else if (fileName.Length > 256)
            {
                fileName = fileName.Substring(0, 256);
            }
            filePath = GetPath(absolutePath);
            if (typeEnum == Tem.Fof)
            {
                // When Aog.E() is true, the folder from GetPath is kept and the mode overrides
                // below are skipped.
                if (Aog.E())
                {
                    return;
                }
                // When E.D2B is 2, every file of this type goes into the root folder.
                if (E.D2B == 2)
                {
                    //强制用文件名命名
                    filePath = "/";
                    if (useDefaultName  
                        && Grn(uri, out var nm))
                    {
                        fileName = nm;
                    }
                    return;
                }
            }
            //自定义目录模式
            else if (E.D1 && fe != Fze.Bd)
            {
                // A blank result from Cfp.Y leaves the folder that GetPath produced.
                var str = Cfp.Y(typeEnum);
                if (!str.IsWhiteSpace())
                {
                    filePath = str;
                }
            }
        }

        /// <summary> 获取文件名 </summary>
        internal static bool Grn(Uri uri, out string nm)
        {
            // This gives true only when the plain last segment is blank and trimming the end slash
            // reveals one: "/docs/guide/" gives "guide". A path such as "/a/b.css", which already
            // has a name, gives false.
            var name = Path.GetFileNameWithoutExtension(uri.AbsolutePath);
            if (name.IsWhiteSpace())
            {
                name = Path.GetFileNameWithoutExtension(uri.AbsolutePath.TrimEndSlash());
                if (name.HasValue())
                {
                    nm = name;
                    return true;
                }
            }
            nm = null;
            return false;
        }

        /// <summary>
        /// 相对路径
        /// </summary>
        /// <returns></returns>
        internal static string GetPath(string absolutePath)
        {
            // The result always uses forward slashes and ends with "/". "/a/b/c.html", if RegDir
            // removes nothing, becomes "\a\b" from GetDirectoryName, then "/a/b/" after
            // conversion.
            if (absolutePath.IsWhiteSpace())
            {
                return "/";
            }
            absolutePath = RegDir.Replace(absolutePath, "").Replace("//", "/");
            // In Yf mode with E.D2A set, the folder structure is flattened to the root.
            if (E.G9 == Dte.Yf && E.D2A)
            {
                return "/";
            }
            string result;
            // On .NET Framework, GetDirectoryName throws on illegal path characters, and such
            // input falls back to the root.
            try
            {
                result = Path.GetDirectoryName(absolutePath);
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = "/";
                }
                else
                {
                    result = HttpUtility.UrlDecode(BackslashRegex.Replace(result, "/"));
                    if (!result.EndsWith("/"))
                    {
                        result += "/";
                    }
                }
            }
            catch (Exception)
            {
                result = "/";
            }

            return result;
        }

        /// <summary> 修复url </summary>
        internal static bool RepairUrl(string url, out string newUrl)
        {
            if (url.IsStartsWith("www."))
            {
                newUrl = "//" + url;
                return true;
            }

            if (url.IsStartsWith("http//"))
            {
                var reg = new Regex(@"^http//", RegexOptions.IgnoreCase);
                newUrl = reg.Replace(url, Wa.Yk);
                return true;
            }

            if (url.IsStartsWith("https//"))
            {
                var reg = new Regex(@"^https//", RegexOptions.IgnoreCase);
                newUrl = reg.Replace(url, Wa.Rj);
                return true;
            }

            if (url.IsStartsWith("http:"))
            {
                // The lookahead matches only when no slash follows the colon: "http:host" is
                // repaired, but "http:/host" matches no rule here and is not repaired.
                var reg = new Regex(@"^http:(?=[^/])", RegexOptions.IgnoreCase);
                if (reg.IsMatch(url))
                {
                    newUrl = reg.Replace(url, Wa.Yk);
                    return true;
                }
            }

            if (url.IsStartsWith("https:"))
            {
                var reg = new Regex(@"^https:(?=[^/])", RegexOptions.IgnoreCase);
                if (reg.IsMatch(url))
                {
                    newUrl = reg.Replace(url, Wa.Rj);
                    return true;
                }
            }

            if (url.IsStartsWith("://"))
            {
                // Every occurrence of "://" is replaced, not just the leading one.
                newUrl = url.Replace("://", "//");
                return true;
            }
            newUrl = null;
            return false;
        }

        /// <summary>
        /// Returns Cached when it is set; otherwise Dv builds and stores it.
        /// </summary>
        internal static string Dei
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(Cached))
                {
                    return Cached;
                }
                return Dv();
            }
        }

        /// <summary>
        /// Uses A when it is not blank, otherwise F.A5(), and wraps that value with F.A3() and
        /// F.A4(). Each call rebuilds Cached and overwrites it.
        /// </summary>
        internal static string Dv()
        {
            var value = A;
            if (string.IsNullOrWhiteSpace(value))
            {
                value = F.A5();
            }
            Cached = F.A3() + value + F.A4();
            return Cached;
        }

        internal static string GetSaveDirPath()
        {
            // Path.GetFullPath resolves a relative save directory against the current working
            // directory.
            return Path.GetFullPath(string.IsNullOrWhiteSpace(E.D4)
                ? Ind.SaveDir
                : Obe.Tes(E.D4) + @"\" + Ind.SaveDir);
        }

        internal static string A => Gmi.D;
    }
}
