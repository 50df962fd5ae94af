/*
 * Prepares a download address for parsing and holds the Fof folder setting.
 */
using DwrUtility;

namespace Tool.Common
{
    static class Aog
    {
        /// <summary> Keep the folders of Fof files. </summary>
        internal static bool KeepFofFolders { get; set; }

        internal static bool E()
        {
            return KeepFofFolders;
        }

        /// <summary>
        /// Trims the address, repairs it through Mes.RepairUrl where that applies and gives
        /// "//host" the "http:" scheme.
        /// </summary>
        internal static string C(string url)
        {
            url = url?.Trim();
            if (Mes.RepairUrl(url, out var newUrl))
            {
                url = newUrl;
            }
            if (url.IsStartsWith("//"))
            {
                url = "http:" + url;
            }
            return url;
        }
    }
}
