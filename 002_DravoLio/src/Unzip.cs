/*
 * Wraps one zip path and extracts its contents into a chosen directory through ZipFile.
 */
using System.IO.Compression;

namespace DravoLio
{
    public class Unzip
    {
        private readonly string zipFile;

        public Unzip(string zipFile)
        {
            this.zipFile = zipFile;
        }

        public void ExtractToDirectory(string directory)
        {
            // Throws if any extracted file already exists there.
            ZipFile.ExtractToDirectory(zipFile, directory);
        }
    }
}
