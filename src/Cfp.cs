/*
 * The custom folder configured for each file type, read in custom-folder mode (E.D1).
 */
using System.Collections.Generic;
using Tool.Models;

namespace Tool.Common
{
    static class Cfp
    {
        internal static readonly Dictionary<Tem, string> Folders = new Dictionary<Tem, string>();

        /// <summary> The folder configured for the type, "" when none. </summary>
        internal static string Y(Tem type)
        {
            return Folders.TryGetValue(type, out var folder) ? folder : "";
        }
    }
}
