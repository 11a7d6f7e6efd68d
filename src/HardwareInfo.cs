/*
 * Derives a machine number by hashing, with MD5, the computer name together with the physical
 * addresses of non-loopback adapters, which are sorted so that enumeration order has no effect.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace main
{
    public static class HardwareInfo
    {
        /// <summary>
        /// 本机编号：由计算机名和网卡物理地址算出的数字，每次调用相同。
        /// </summary>
        public static string GetMNum()
        {
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(s => s));
            using (MD5 md5 = MD5.Create())
            {
                byte[] h = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + macs));
                // The first 8 hash bytes are read as an unsigned integer, giving up to 20 digits;
                // the result changes when an adapter is added or removed.
                return BitConverter.ToUInt64(h, 0).ToString();
            }
        }
    }
}
