/*
 * Constant values: the folder prefix of each mode, URL schemes, folder and file names, page
 * extensions and the regex patterns.
 */

namespace Tool.Models
{
    static class Qk
    {
        internal const string Ee = "rie";
        internal const string Py = "zzw";
        internal const string Bi = "site";
    }

    static class Wa
    {
        internal const string Dn = "pix";
        internal const string Df = "pdx";
        internal const string Yk = "http://";
        internal const string Rj = "https://";
        internal const string Bx = "Temp";
    }

    static class Nz
    {
        internal const string Eh = "dai";
        internal const string Gd = "bt";
        internal const string Ok = "yf";
    }

    static class Tw
    {
        internal const string Pe = "ikm";
    }

    static class So
    {
        internal const string Sf = "cvt";
        /// <summary> HTML comments and scripts. </summary>
        internal const string Rx = Tg.Li + @"|(?i:<script\b[\s\S]*?</script>)";
    }

    static class Eb
    {
        internal const string Fp = "tmp_";
    }

    static class Tz
    {
        internal const string Py = "{0}{1}";
        internal const string Wd = ".php";
        internal const string Cz = ".asp";
        internal const string Pm = ".aspx";
        internal const string Ej = ".jsp";
    }

    static class Ind
    {
        internal const string TempSaveDir = "Temp/savedir.txt";
        internal const string SaveDir = "Download";
    }

    static class Ro
    {
        /// <summary> Control characters other than tab, CR and LF. </summary>
        internal const string Se = @"[\x00-\x08\x0B\x0C\x0E-\x1F\x7F]";
    }

    static class Fs
    {
        /// <summary> Characters not allowed in a folder name. </summary>
        internal const string Fc = @"[<>:""|?*\x00-\x1F]";
    }

    static class Tg
    {
        /// <summary> HTML comments. </summary>
        internal const string Li = @"<!--[\s\S]*?-->";
    }
}
