/*
 * For each address given, prints the folder and file name that Mes.Gpnbu gives and the folder name
 * that Dms.Gdn gives for its host.
 */
using System;
using Tool.Common;
using Tool.Models;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            foreach (var url in args)
            {
                Mes.Gpnbu(url, out var filePath, out var fileName, "index", Tem.Oth, null, Fze.Nm);
                var host = Obe.ToUr(Aog.C(url))?.Host;
                Console.WriteLine($"{url}: folder {filePath}, file {fileName}, site folder {Dms.Gdn(host)}");
            }
        }
    }
}
