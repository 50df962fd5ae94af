/*
 * The plain parts that Mes.Dv wraps around its middle value.
 */
namespace Tool.Common
{
    static class F
    {
        /// <summary> The opening part. </summary>
        internal static string A3() => "<!-- ";

        /// <summary> The closing part. </summary>
        internal static string A4() => " -->";

        /// <summary> The middle used when Gmi.D is blank. </summary>
        internal static string A5() => "saved copy";
    }
}
