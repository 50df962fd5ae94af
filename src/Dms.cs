/*
 * Builds the names of the folders a run saves into, with each choice depending on the mode held in
 * E.G9. Gdn puts a prefix chosen for the mode by GetFirstAbbr in front of the filtered domain. Gsd
 * finds a folder name that is not yet used under the save root and records it in a small file, so
 * a later call can reuse that folder. Gtd builds a second folder path whose suffix handling also
 * depends on the mode, and Rcc removes regex matches from text.
 */
using DwrUtility;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Tool.Models;

namespace Tool.Common
{
    class Dms
    {
        static readonly Regex ControlCharRegex = new Regex(Ro.Se, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Blank or whitespace input gives an empty string. Otherwise every match of ControlCharRegex is
        /// removed, then spaces, CR and LF are trimmed from both ends; tabs are left in place.
        /// </summary>
        internal static string Rcc(string text)
        {
            if (text.IsWhiteSpace())
            {
                return "";
            }
            return ControlCharRegex.Replace(text, "").Trim(' ', '\r', '\n');
        }

        /// <summary>
        /// The result is a mode prefix, an underscore and the domain with invalid characters
        /// filtered out, so a site saved in two modes gets two separate folder names.
        /// </summary>
        internal static string Gdn(string domain)
        {
            return GetFirstAbbr() + "_" + Obe.ToExcludeInvalidCharacters(domain);
        }

        /// <summary>
        /// Any E.G9 value that is not listed, including one added later, falls back to Qk.Bi.
        /// </summary>
        private static string GetFirstAbbr()
        {
            switch (E.G9)
            {
                case Dte.Rie:
                    return Qk.Ee;
                case Dte.Zzw:
                    return Qk.Py;
                case Dte.Pix:
                    return Wa.Dn;
                case Dte.Pdx:
                    return Wa.Df;
                case Dte.Dai:
                    return Nz.Eh;
                case Dte.Bt:
                    return Nz.Gd;
                case Dte.Yf:
                    return Nz.Ok;
                case Dte.Ikm:
                    return Tw.Pe;
                case Dte.Cvt:
                    return So.Sf;
                default:
                    return Qk.Bi;
            }
        }

        /// <summary>
        /// Returns a folder name relative to the save root Obe.Tes(E.D4), not a full path.
        /// </summary>
        internal static string Gsd(string dir)
        {
            string name;
            var tempSavePath = string.Format(Tz.Py, E.D5, Ind.TempSaveDir);
            tempSavePath.CreateDirByFilePath();
            // When Cd.G is set, the name recorded by an earlier call is reused, but only if that
            // folder still exists; otherwise a new name is chosen below.
            if (Cd.G)
            {
                if (File.Exists(tempSavePath))
                {
                    var tempDir = File.ReadAllText(tempSavePath, Encoding.UTF8);
                    if (Directory.Exists(Obe.Tes(E.D4) + @"\" + tempDir))
                    {
                        return tempDir;
                    }
                }
            }
            // The first probe is the bare name and the second carries the suffix _2, so _1 is
            // never produced. If "abc" and "abc_2" already exist, i ends at 3 and the result is
            // "abc_3".
            var i = 1;
            var sub = Obe.Tes(E.D4) + @"\" + dir;
            while (Directory.Exists(sub))
            {
                i++;
                sub = $@"{Obe.Tes(E.D4)}\{dir}_{i}";
            }
            if (i == 1)
            {
                name = dir;
            }
            else
            {
                name = $"{dir}_{i}";
            }
            // The chosen name overwrites the record file, so the next call made with Cd.G set
            // resumes into this folder.
            if (File.Exists(tempSavePath))
            {
                FileHelper.DeleteFile(tempSavePath, true);
            }
            File.WriteAllText(tempSavePath, name, Encoding.UTF8);
            return name;
        }

        internal static string Gtd(string dir)
        {
            // Only Zzw mode changes this base name; the other listed modes return it unchanged.
            var dirName = Wa.Bx + @"\" + Eb.Fp + dir;
            var dirNameResult = "";
            switch (E.G9)
            {
                case Dte.Rie:
                    dirNameResult = dirName;
                    break;
                case Dte.Pix:
                    dirNameResult = dirName;
                    break;
                case Dte.Zzw:
                    // Unlike Gsd, this probe starts at _1 under E.D5 and always appends a suffix.
                    // If _1 and _2 exist, the result is dirName_3.
                    var i = 1;
                    var sub = string.Format("{0}{1}_{2}", E.D5, dirName, i);
                    while (Directory.Exists(sub))
                    {
                        i++;
                        sub = string.Format("{0}{1}_{2}", E.D5, dirName, i);
                    }
                    dirNameResult = $"{dirName}_{i}";
                    break;
                case Dte.Pdx:
                    dirNameResult = dirName;
                    break;
                case Dte.Dai:
                    dirNameResult = dirName;
                    break;
                case Dte.Bt:
                    dirNameResult = dirName;
                    break;
                case Dte.Yf:
                    dirNameResult = dirName;
                    break;
                case Dte.Ikm:
                    dirNameResult = dirName;
                    break;
                case Dte.Cvt:
                    dirNameResult = dirName;
                    break;
                default:
                    // An unknown mode gets a fresh 32-hex-digit GUID with no hyphens, so its
                    // folders never collide.
                    dirNameResult = Guid.NewGuid().ToString("N");
                    break;
            }
            return dirNameResult;
        }
    }
}
