/*
 * Applies an update package from a zip archive by reading semicolon-separated settings from the
 * whole command line, extracting the archive through the Windows Shell into a TempUnzip folder
 * under the start path, and copying that folder's tree over the start path with overwrite. Unzip
 * has to run before CopyAllFiles, because the copy reads whatever the extraction has placed in
 * TempUnzip. The extracted folder is then moved into a timestamped folder under Garbage. Finally a
 * program in the start path may be launched.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using Shell32;

namespace NXUpdater
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string updateFileName = "-";
            string file = "-";
            string startPath = Application.StartupPath;
            string program = "-";
            string tempUnzip = "TempUnzip";
            try
            {
                // The passed-in args are replaced by the full command line, so element 0 is the
                // executable path and a length above 1 means settings were given.
                args = System.Environment.GetCommandLineArgs();

                if (args.Length > 1)
                {
                    string arg = string.Empty;
                    // Rejoining with single spaces restores unquoted values that were split at
                    // spaces. For example, `NXUpdater.exe ;u.txt;C:\pkg.zip;C:\App;App.exe` joins
                    // and splits into tokens 1 to 4: u.txt, C:\pkg.zip, C:\App and App.exe.
                    foreach (var ar in args)
                    {
                        arg += (arg.Length > 0 ? " " : string.Empty) + ar;    
                    }
                    string[] argTokens = arg.Split(';');

                    // Token 0 holds the executable path and is ignored. Fewer than five tokens
                    // throws, and the outer catch handles it.
                    updateFileName = argTokens[1];
                    file = argTokens[2];
                    startPath = argTokens[3];
                    program = argTokens[4];
                }
                Console.WriteLine(@"

    _   ___  __                    __      __           
   / | / / |/ /   __  ______  ____/ /___ _/ /____  _____
  /  |/ /|   /   / / / / __ \/ __  / __ `/ __/ _ \/ ___/
 / /|  //   |   / /_/ / /_/ / /_/ / /_/ / /_/  __/ /    
/_/ |_//_/|_|   \__,_/ .___/\__,_/\__,_/\__/\___/_/     
                    /_/                                 


");
                #region Extracting file to folder
                Console.WriteLine("Copying files...");
                Console.WriteLine("---------------------------------------------------");

                // The same folder is extracted into, copied from and later moved away, so this
                // path must stay consistent across those three steps.
                string backupDirPath = startPath + @"\" + tempUnzip;

                if (!Directory.Exists(backupDirPath))
                {
                    Directory.CreateDirectory(backupDirPath);
                }

                Unzip(file, backupDirPath);

                Console.WriteLine("Priprema datoteka za kopiranje...");

                // This pause sits between extraction and copying, so CopyAllFiles sees the
                // extracted files.
                Thread.Sleep(4000);

                CopyAllFiles(startPath + @"\" + tempUnzip, startPath);

                Console.WriteLine("---------------------------------------------------");
                Console.WriteLine("All files copied successfully!!");
                Console.WriteLine("---------------------------------------------------");
                #endregion

                #region Seting garbage directory
                string garbageDirPath = startPath + @"\Garbage";

                if (!Directory.Exists(garbageDirPath))
                {
                    Directory.CreateDirectory(garbageDirPath);
                }

                // The suffix is the day, month, year, an underscore, then hours, minutes and
                // seconds, so each run gets its own folder. Two runs in the same second would hit
                // an existing destination, and Move would throw into the outer catch.
                Directory.Move(backupDirPath, garbageDirPath + @"\Temp" + DateTime.Now.ToString("ddMMyyyy_HHmmss"));
                #endregion

                Console.WriteLine("Updater will close now..");
                Thread.Sleep(1000);

                if (program != "-")
                {
                    Process proccess = new Process();
                    proccess.StartInfo.FileName = startPath + @"\" + program;
                    // The update file name is forwarded only when settings came from the command
                    // line.
                    if (args.Length > 1)
                    {
                        proccess.StartInfo.Arguments = updateFileName;
                    }
                    proccess.Start();
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Došlo je do pogreške... Updater će se zatvoriti...");
                Console.WriteLine(ex.Message);
                Thread.Sleep(2000);
                // This waits for console input so the error stays visible before exiting.
                Console.Read();
                Application.Exit();
            }
        }

        /// <summary>
        /// Opens both paths as Shell folders through late-bound calls on Shell.Application. It
        /// copies each top-level item of the archive into the destination and passes 20 as the
        /// options value. Any failure is only reported, and execution returns to the caller.
        /// </summary>
        public static void Unzip(string zipFile, string folderPath)
        {
            try
            {
                Type shellAppType = Type.GetTypeFromProgID("Shell.Application");

                object shell = Activator.CreateInstance(shellAppType);
                Folder srcFolder = (Folder)shellAppType.InvokeMember("NameSpace",System.Reflection.BindingFlags.InvokeMethod, null, shell, new object[] {zipFile});
                Folder destFolder = (Folder)shellAppType.InvokeMember("NameSpace",System.Reflection.BindingFlags.InvokeMethod, null, shell, new object[] {folderPath});

                foreach (FolderItem i in srcFolder.Items())
                {
                    destFolder.CopyHere(i,20);
                    Console.WriteLine("Extracting...." + i.Name);
                }
            }
            catch
            {
                Console.WriteLine("Došlo je do pogreške... Updater će se zatvoriti...");
                Thread.Sleep(2000);
                Application.Exit();
            }
        }

        /// <summary>
        /// Rebuilds the directory tree first, so every target folder exists before File.Copy writes
        /// into it. Target paths come from substituting `to` for `from`, so
        /// C:\App\TempUnzip\lib\a.dll becomes C:\App\lib\a.dll. Existing files are overwritten.
        /// </summary>
        public static void CopyAllFiles(string from, string to)
        {
            try
            {
                #region Copy directories to new path
                string[] dirTo = Directory.GetDirectories(from, "*", SearchOption.AllDirectories);

                foreach (var dirs in dirTo)
                {
                    // This prints the parent of each directory, not the directory itself.
                    Console.WriteLine("Copying directories...." + Path.GetDirectoryName(dirs));
                    Directory.CreateDirectory(dirs.Replace(from, to));
                }
                #endregion
                #region Copy files to new path
                string[] filesTo = Directory.GetFiles(from, "*.*", SearchOption.AllDirectories);

                foreach (var files in filesTo)
                {
                    Console.WriteLine("Copying...." + Path.GetFileName(files));
                    File.Copy(files, files.Replace(from, to), true);
                }
                #endregion
            }
            catch (Exception)
            {
                Console.WriteLine("Došlo je do pogreške... Updater će se zatvoriti...");
                Thread.Sleep(2000);
                Application.Exit();
                // Rethrowing hands the failure on to the catch in Main.
                throw;
            }
        }

    }
}
