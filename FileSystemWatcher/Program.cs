/*
 * Watches the camera folder for created or renamed files and moves each one whose name has the
 * right prefix and extension into the picture folder under a timestamped name. Main stores the
 * arguments in static fields that Move reads, then blocks forever so that watcher events keep
 * arriving on other threads. Move runs all work under movelock, so files are handled one at a
 * time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace FileSystemWatcher
{
    // Usage: FileSystemWatcher.exe ccdpicpath0 ccdfnformat ccdpicfnpre ccdpicpath [ccdfnpre]
    // Moves each new <ccdpicfnpre>*.<ccdfnformat> file of the camera folder ccdpicpath0 into
    // ccdpicpath as <ccdfnpre><yyyyMMddHHmmss>.<ccdfnformat in lower case>.
    class Program
    {
        static string campath, format, campre, picpath, picpre;
        static readonly object movelock = new object();

        static void Main(string[] args)
        {
            campath = args[0];
            format = args[1];
            campre = args[2];
            picpath = args[3];
            picpre = args.Length > 4 ? args[4] : "";

            var watcher = new System.IO.FileSystemWatcher(campath);
            watcher.Created += (s, e) => Move(e.FullPath);
            watcher.Renamed += (s, e) => Move(e.FullPath);
            watcher.EnableRaisingEvents = true;
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(watcher);
        }

        static void Move(string path)
        {
            string name = Path.GetFileName(path);
            if (!name.StartsWith(campre, StringComparison.OrdinalIgnoreCase) || !name.EndsWith("." + format, StringComparison.OrdinalIgnoreCase)) return;
            lock (movelock)
            {
                // Waits until the camera has finished writing the file.
                while (true)
                {
                    if (!File.Exists(path)) return;
                    try
                    {
                        // Opening with FileShare.None throws IOException while another process
                        // still holds the file. Each failure retries after 200 ms, and the loop
                        // stops if the file disappears.
                        using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                        break;
                    }
                    catch (IOException) { Thread.Sleep(200); }
                }
                string target;
                while (File.Exists(target = Path.Combine(picpath, picpre + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "." + format.ToLower())))
                {
                    // Sleeps until the next whole second, so two files in one second get
                    // consecutive names. For example, at .300 ms it sleeps 700 ms.
                    Thread.Sleep(1000 - DateTime.Now.Millisecond);
                }
                try { File.Move(path, target); }
                catch (IOException) { }
            }
        }
    }
}
