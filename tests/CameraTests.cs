using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class CameraTests
    {
        [Fact]
        public void SnapshotKeyNeedsTheCameraProgramAndItsPictureIsRenamedIntoThePictureFolder()
        {
            Properties.Settings.Default.ccdautoname = "default：：启用；；";
            CellCountForm f = Harness.Login("root", "root");
            Properties.Settings.Default.ccdautoname = "default：：禁用；；";
            GlobalConfig.ccdprocname = "cam" + DateTime.Now.ToString("HHmmssfff");
            Keys key = (Keys)Enum.Parse(typeof(Keys), GlobalConfig.ccdsnapkey);
            Action press = () => Harness.Call(f, "ProcessCmdKey", new Message(), key);
            string camera = null;
            try
            {
                Assert.Equal(new[] { "未找到正在运行的拍照软件：" + GlobalConfig.ccdprocname }, Harness.Run(press));

                // The stand-in's pid is only kept as text: a Process object opened before its exec would fix its name for Mono.
                Process sh = Process.Start(new ProcessStartInfo("sh", string.Join(" ", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/camera/start.sh"),
                    GlobalConfig.ccdprocname, Path.Combine(Harness.Root, "ccd"), GlobalConfig.ccdpicfnpre, GlobalConfig.ccdfnformat)) { UseShellExecute = false, RedirectStandardOutput = true });
                camera = sh.StandardOutput.ReadLine();
                sh.WaitForExit();
                Thread.Sleep(1000);
                // before uses the same 14-digit yyyyMMddHHmmss form as the picture name, so
                // InRange's string comparison follows time order.
                string image = Path.Combine(Harness.Root, "image"), before = DateTime.Now.ToString("yyyyMMddHHmmss");
                string[] old = Directory.GetFiles(image);
                Assert.Empty(Harness.Run(press));
                Regex name = new Regex("^" + Regex.Escape(GlobalConfig.ccdfnpre) + @"(\d{14})\." + GlobalConfig.ccdfnformat + "$");
                string pic = null;
                // Polls up to 100 times, 100 ms apart, which is about ten seconds.
                for (int i = 0; i < 100 && pic == null; i++, Thread.Sleep(100))
                {
                    pic = Directory.GetFiles(image).Except(old).Select(Path.GetFileName).FirstOrDefault(n => name.IsMatch(n));
                }
                Assert.NotNull(pic);
                Assert.InRange(name.Match(pic).Groups[1].Value, before, DateTime.Now.ToString("yyyyMMddHHmmss"));
                Assert.Empty(Directory.GetFiles(Path.Combine(Harness.Root, "ccd")));
            }
            finally
            {
                if (camera != null) Process.Start("kill", camera).WaitForExit();
                // Kill throws InvalidOperationException when GlobalConfig.mp has no running
                // process; that case is ignored.
                try { GlobalConfig.mp.Kill(); } catch (InvalidOperationException) { }
                GlobalConfig.ccdautoname = "禁用";
            }
        }
    }
}
