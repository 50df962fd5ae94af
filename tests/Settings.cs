using System;
using System.IO;
using Tool.Common;
using Tool.Models;
using Xunit;

// The tests set the static settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tool.Common.Tests
{
    /// <summary> Resets the settings before each test and gives it a temporary folder, removed after. </summary>
    public abstract class Settings : IDisposable
    {
        protected readonly string Temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        protected Settings()
        {
            Directory.CreateDirectory(Temp);
            E.G9 = Dte.Rie;
            E.D1 = E.D2A = Cd.G = Gv.C = Aog.KeepFofFolders = false;
            E.D2B = 0;
            E.D4 = Path.Combine(Temp, "save");
            E.D5 = Temp + Path.DirectorySeparatorChar;
            Cfp.Folders.Clear();
            Gmi.D = null;
        }

        public void Dispose()
        {
            Directory.Delete(Temp, true);
        }
    }
}
