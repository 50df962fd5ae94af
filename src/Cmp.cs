using System.Text.RegularExpressions;

namespace Tool.Common
{
    static class Cmp
    {
        /// <summary> Matches the content inside &lt;![CDATA[ … ]]&gt;, without the markers. </summary>
        internal static Regex Qs()
        {
            return new Regex(@"(?<=<!\[CDATA\[)[\s\S]*?(?=\]\]>)", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }
    }
}
