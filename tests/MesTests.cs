/*
 * Tests of Mes: how Gpnbu splits an address into a folder and a file name under each option, plus
 * Gav, Grn, GetPath, RepairUrl, the cached text of Dv and Dei, and GetSaveDirPath. Settings resets
 * every static option first, so each test turns on only what it names.
 */
using System;
using System.IO;
using Tool.Models;
using Xunit;

namespace Tool.Common.Tests
{
    public class MesTests : Settings
    {
        /// <summary>
        /// Fixes the default name "index" and returns the folder, then the name.
        /// </summary>
        private static string[] Gpnbu(string url, Tem type = Tem.Oth, string header = null, Fze fe = Fze.Nm)
        {
            Mes.Gpnbu(url, out var filePath, out var fileName, "index", type, header, fe);
            return new[] { filePath, fileName };
        }

        [Fact]
        public void GavGivesTheFragment()
        {
            Assert.Equal("#top", Mes.Gav("a.html#top"));
            Assert.Equal("", Mes.Gav("a.html"));
        }

        [Fact]
        public void GpnbuGivesFolderAndName()
        {
            // Outer spaces are trimmed, the extension is dropped, and the folder keeps both
            // slashes.
            Assert.Equal(new[] { "/a/b/", "c" }, Gpnbu(" http://example.com/a/b/c.html "));
            // The colon missing from "http//" is restored, as in the RepairUrl cases below.
            Assert.Equal(new[] { "/a/", "b" }, Gpnbu("http//example.com/a/b.html"));
            Assert.Equal(new[] { "/", "b" }, Gpnbu("www.example.com/b.html"));
            // An empty address gives the root folder and the name "404".
            Assert.Equal(new[] { "/", "404" }, Gpnbu(""));
        }

        [Fact]
        public void GpnbuAddsQueryEntriesForTheFourPageExtensions()
        {
            foreach (var ext in new[] { ".php", ".asp", ".aspx", ".jsp" })
            {
                // Entries follow a "-" and are joined by "_"; the empty entry from "&&" is skipped
                // and %20 becomes a space.
                Assert.Equal("p-id=1_q=a b", Gpnbu("http://h/p" + ext + "?id=1&&q=a%20b")[1]);
            }
            Assert.Equal("p", Gpnbu("http://h/p.html?id=1")[1]);
            // An empty query adds nothing.
            Assert.Equal("p", Gpnbu("http://h/p.php?")[1]);
        }

        [Fact]
        public void GpnbuNameRules()
        {
            // The header name is ignored while Gv.C is off.
            Assert.Equal("b", Gpnbu("http://h/b.png", header: "report.pdf")[1]);
            Gv.C = true;
            // With Gv.C on, the header name loses its extension and the folder becomes the root.
            Assert.Equal(new[] { "/", "report" }, Gpnbu("http://h/a/b.png", header: "report.pdf"));
            Assert.Equal(new[] { "/a/", "b" }, Gpnbu("http://h/a/b.png", header: " "));
            Assert.Equal(new[] { "/docs/", "index" }, Gpnbu("http://h/docs/"));
            // 300 characters are cut to 256.
            Assert.Equal(new string('a', 256), Gpnbu("http://h/" + new string('a', 300) + ".html")[1]);
        }

        [Fact]
        public void GpnbuFolderRules()
        {
            E.D2B = 2;
            // With E.D2B at 2, a Fof file goes to the root, and a path ending in a slash is named
            // by its last segment.
            Assert.Equal(new[] { "/", "guide" }, Gpnbu("http://h/docs/guide/", Tem.Fof));
            Assert.Equal(new[] { "/", "b" }, Gpnbu("http://h/a/b.css", Tem.Fof));
            Aog.KeepFofFolders = true;
            // Keeping Fof folders brings back the folder and the default name.
            Assert.Equal(new[] { "/docs/guide/", "index" }, Gpnbu("http://h/docs/guide/", Tem.Fof));
            E.D1 = true;
            // No folder is configured for Tem.Oth yet, so the address's folder is used.
            Assert.Equal("/a/", Gpnbu("http://h/a/b.png")[0]);
            Cfp.Folders[Tem.Oth] = "/img/";
            Assert.Equal("/img/", Gpnbu("http://h/a/b.png")[0]);
            // Fze.Bd ignores the configured folder.
            Assert.Equal("/a/", Gpnbu("http://h/a/b.png", fe: Fze.Bd)[0]);
            E.D1 = false;
            Assert.Equal("/a/", Gpnbu("http://h/a/b.png")[0]);
        }

        [Fact]
        public void GrnNamesAPathEndingInSlash()
        {
            Assert.True(Mes.Grn(new Uri("http://h/docs/guide/"), out var nm));
            Assert.Equal("guide", nm);
            // A path that does not end in a slash gives false and null.
            Assert.False(Mes.Grn(new Uri("http://h/a/b.css"), out nm));
            Assert.Null(nm);
        }

        [Fact]
        public void GetPathGivesSlashFolders()
        {
            Assert.Equal("/a/b/", Mes.GetPath("/a/b/c.html"));
            // '<', '|' and '>' are dropped and %20 becomes a space.
            Assert.Equal("/a b/", Mes.GetPath("/a<|>%20b/c.html"));
            Assert.Equal("/", Mes.GetPath("c.html"));
            E.G9 = Dte.Yf;
            Assert.Equal("/a/b/", Mes.GetPath("/a/b/c.html"));
            E.D2A = true;
            // Yf mode alone keeps folders; E.D2A flattens them to the root.
            Assert.Equal("/", Mes.GetPath("/a/b/c.html"));
        }

        [Theory]
        [InlineData("www.h.com/a", "//www.h.com/a")]
        [InlineData("HTTP//h/a", "http://h/a")]
        [InlineData("https//h/a", "https://h/a")]
        [InlineData("http:h/a", "http://h/a")]
        [InlineData("https:h/a", "https://h/a")]
        [InlineData("://h/a://b", "//h/a//b")]
        public void RepairUrlRepairs(string url, string expected)
        {
            Assert.True(Mes.RepairUrl(url, out var newUrl));
            Assert.Equal(expected, newUrl);
        }

        [Fact]
        public void RepairUrlLeavesOthersAlone()
        {
            Assert.False(Mes.RepairUrl("http://h/a", out var newUrl));
            Assert.Null(newUrl);
            // A single slash after the scheme is not repaired.
            Assert.False(Mes.RepairUrl("http:/h/a", out newUrl));
            Assert.False(Mes.RepairUrl(null, out newUrl));
        }

        [Fact]
        public void DeiCachesWhatDvBuilds()
        {
            Gmi.D = "x";
            Assert.Equal("<!-- x -->", Mes.Dv());
            Gmi.D = "y";
            // Dei keeps the last text Dv built until Dv runs again.
            Assert.Equal("<!-- x -->", Mes.Dei);
            Assert.Equal("<!-- y -->", Mes.Dv());
            Gmi.D = " ";
            // A blank Gmi.D uses F.A5.
            Assert.Equal("<!-- saved copy -->", Mes.Dv());
            Assert.Equal("<!-- saved copy -->", Mes.Dei);
        }

        [Fact]
        public void GetSaveDirPathIsFull()
        {
            E.D4 = "";
            // A blank E.D4 falls back to the current directory.
            Assert.Equal(Path.Combine(Environment.CurrentDirectory, Ind.SaveDir), Mes.GetSaveDirPath());
            E.D4 = Temp + "/";
            Assert.Equal(Path.GetFullPath(Temp + @"\" + Ind.SaveDir), Mes.GetSaveDirPath());
        }
    }
}
