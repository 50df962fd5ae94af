/*
 * Tests of the Dms helpers Rcc, Gdn, Gsd and Gtd. Each test inherits Settings, which resets the
 * static settings and points E.D4 and E.D5 at a fresh temporary folder, so folder probes start
 * empty. The tests steer which name Dms picks by setting the mode E.G9 and resume flag Cd.G, and
 * by creating folders.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tool.Models;
using Xunit;

namespace Tool.Common.Tests
{
    public class DmsTests : Settings
    {
        [Fact]
        public void RccRemovesControlCharactersKeepsTabs()
        {
            Assert.Equal("a\tb", Dms.Rcc(" \u0001a\tb\u0007 \r\n"));
            Assert.Equal("", Dms.Rcc(" \r\n"));
        }

        [Fact]
        public void GdnGivesEachModeItsOwnPrefix()
        {
            // (Dte)99 is not a named member, so it covers the fallback prefix.
            var modes = new List<Dte> { Dte.Rie, Dte.Zzw, Dte.Pix, Dte.Pdx, Dte.Dai, Dte.Bt, Dte.Yf, Dte.Ikm, Dte.Cvt, (Dte)99 };
            // Select is lazy, so each mode is set just before its own Gdn call while Distinct
            // enumerates; the prefix is the text before the first underscore.
            var prefixes = modes.Select(m => { E.G9 = m; return Dms.Gdn("example.com").Split('_')[0]; });
            Assert.Equal(10, prefixes.Distinct().Count());
            // E.G9 is left at (Dte)99, whose prefix is Qk.Bi; '|' and ':' are dropped, so
            // "exa|mple.com:80" gives "site_example.com80".
            Assert.Equal(Qk.Bi + "_example.com80", Dms.Gdn("exa|mple.com:80"));
        }

        [Fact]
        public void GsdProbesBareThenSuffixesAndRecordsTheName()
        {
            Assert.Equal("abc", Dms.Gsd("abc"));
            Assert.Equal("abc", File.ReadAllText(E.D5 + Ind.TempSaveDir));
            Directory.CreateDirectory(E.D4 + @"\abc");
            Directory.CreateDirectory(E.D4 + @"\abc_2");
            // No abc_1 folder exists, yet the expected name is abc_3, so the suffixes tried here
            // do not give _1.
            Assert.Equal("abc_3", Dms.Gsd("abc"));
        }

        [Fact]
        public void GsdReusesTheRecordedFolderWhileItExists()
        {
            Cd.G = true;
            Assert.Equal("abc", Dms.Gsd("abc"));
            Assert.Equal("xyz", Dms.Gsd("xyz"));
            Directory.CreateDirectory(E.D4 + @"\xyz");
            // The recorded "xyz" now exists, so it wins over the asked name.
            Assert.Equal("xyz", Dms.Gsd("abc"));
            Cd.G = false;
            Assert.Equal("abc", Dms.Gsd("abc"));
        }

        [Fact]
        public void GtdAddsSuffixOnlyInZzwMode()
        {
            var dirName = Wa.Bx + @"\" + Eb.Fp + "d";
            Assert.Equal(dirName, Dms.Gtd("d"));
            E.G9 = Dte.Zzw;
            Assert.Equal(dirName + "_1", Dms.Gtd("d"));
            // The folder is made under E.D5, so Gtd's result is relative to that base.
            Directory.CreateDirectory(E.D5 + dirName + "_1");
            Assert.Equal(dirName + "_2", Dms.Gtd("d"));
        }

        [Fact]
        public void GtdGivesAGuidForAnUnknownMode()
        {
            E.G9 = (Dte)99;
            var a = Dms.Gtd("d");
            // 32 lowercase hex digits with no dashes, a new value on each call.
            Assert.Matches("^[0-9a-f]{32}$", a);
            Assert.NotEqual(a, Dms.Gtd("d"));
        }
    }
}
