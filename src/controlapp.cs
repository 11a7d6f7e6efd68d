/*
 * Triggers a snapshot in a separately running capture program found by process name. On Windows it
 * brings the first matching process's main window to the front and sends the snap key. On other
 * platforms it sends SIGUSR1 through kill and waits for kill to exit. If no process matches, it
 * only shows a message.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace main
{
    public class controlapp
    {
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        // 真实拍照软件（Windows）需有主窗口并以snapkey为拍照快捷键；Linux下的替身程序（stubs/camera）响应SIGUSR1。
        private const string snapkey = "{F9}";

        public void snap()
        {
            Process[] ps = Process.GetProcessesByName(GlobalConfig.ccdprocname);
            if (ps.Length == 0)
            {
                MessageBox.Show("未找到正在运行的拍照软件：" + GlobalConfig.ccdprocname);
                return;
            }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetForegroundWindow(ps[0].MainWindowHandle);
                SendKeys.SendWait(snapkey);
            }
            else
            {
                ProcessStartInfo si = new ProcessStartInfo("kill", "-USR1 " + ps[0].Id);
                si.UseShellExecute = false;
                Process.Start(si).WaitForExit();
            }
        }
    }
}
