/*
 * Replacement for the outside DwrUtility library, which no registry serves: the file helper that
 * Tool.Common calls.
 */
using System;
using System.IO;

namespace DwrUtility
{
    public static class FileHelper
    {
        /// <summary>
        /// Deletes the file when it exists. With ignoreError set, a failure is swallowed.
        /// </summary>
        public static void DeleteFile(string path, bool ignoreError)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception) when (ignoreError)
            {
            }
        }
    }
}
