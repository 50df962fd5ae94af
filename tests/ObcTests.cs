/*
 * Tests of the Rsc, Rq and Fe string extensions.
 */
using System.IO;
using Tool.Models;
using Xunit;

namespace Tool.Common.Tests
{
    public class ObcTests : Settings
    {
        [Fact]
        public void RscStripsCommentsAndScriptsInYfMode()
        {
            const string html = "a<!-- c\n -->b<script>x</script>";
            // Outside Yf mode only comments go, a multi-line one included; Yf mode also strips
            // scripts.
            Assert.Equal("ab<script>x</script>", html.Rsc());
            E.G9 = Dte.Yf;
            Assert.Equal("ab", html.Rsc());
        }

        [Fact]
        public void RqTakesCdataContent()
        {
            // The CDATA content comes back trimmed, with the inner ']' kept; text with no CDATA is
            // just trimmed.
            Assert.Equal("a ]b", " <![CDATA[ a ]b ]]> ".Rq());
            Assert.Equal("plain", " plain ".Rq());
        }

        [Fact]
        public void FeTellsWhetherTheFileExists()
        {
            var path = Path.Combine(Temp, "f.txt");
            Assert.False(path.Fe());
            File.WriteAllText(path, "");
            Assert.True(path.Fe());
        }
    }
}
