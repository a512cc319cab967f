/*
 * Builds a throwaway tree under the temp folder and checks NXUpdater's CopyAllFiles against it.
 * The copy is expected to overwrite a file that already exists at the target and to recreate
 * subfolders such as Reports. A plain file standing where a subfolder must go is expected to make
 * the copy fail with an IOException.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class NXUpdaterTests
    {
        [Fact]
        public void CopyAllFilesCopiesTheTreeIntoTheStartPath()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string from = Path.Combine(root, "TempUnzip");
            string to = Path.Combine(root, "Program");
            Directory.CreateDirectory(Path.Combine(from, "Reports"));
            Directory.CreateDirectory(to);
            File.WriteAllText(Path.Combine(from, "Dispozicija.exe"), "new");
            File.WriteAllText(Path.Combine(from, "Reports", "Print.rpt"), "report");
            File.WriteAllText(Path.Combine(to, "Dispozicija.exe"), "old");

            // The target already holds "old" in Dispozicija.exe, so reading "new" afterwards
            // proves that files are overwritten, not skipped.
            NXUpdater.Program.CopyAllFiles(from, to);

            Assert.Equal("new", File.ReadAllText(Path.Combine(to, "Dispozicija.exe")));
            Assert.Equal("report", File.ReadAllText(Path.Combine(to, "Reports", "Print.rpt")));

            Directory.Delete(Path.Combine(to, "Reports"), true);
            // A file named Reports now blocks the creation of the folder of that name, which is
            // the failure case.
            File.WriteAllText(Path.Combine(to, "Reports"), "a file in the way");
            Assert.ThrowsAny<IOException>(() => NXUpdater.Program.CopyAllFiles(from, to));
            Directory.Delete(root, true);
        }
    }
}
