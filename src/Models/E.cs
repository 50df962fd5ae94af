/*
 * The run settings that the helpers read: the mode, the folder options and the save folders.
 */
using System;

namespace Tool.Models
{
    static class E
    {
        /// <summary> The mode of the run. </summary>
        internal static Dte G9 { get; set; }
        /// <summary> Custom-folder mode: files go into the folder configured for their type. </summary>
        internal static bool D1 { get; set; }
        /// <summary> In Yf mode, flattens the folder structure to the root. </summary>
        internal static bool D2A { get; set; }
        /// <summary> 2 puts every Fof file into the root folder. </summary>
        internal static int D2B { get; set; }
        /// <summary> The save root; may be blank. </summary>
        internal static string D4 { get; set; }
        /// <summary> The base folder, ending in a separator. </summary>
        internal static string D5 { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
    }

    static class Cd
    {
        /// <summary> Resume into the folder recorded by an earlier run. </summary>
        internal static bool G { get; set; }
    }

    static class Gv
    {
        /// <summary> Use the file name configured in the header. </summary>
        internal static bool C { get; set; }
    }
}
