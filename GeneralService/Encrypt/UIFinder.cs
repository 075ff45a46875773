/*
 * Reads two machine identifiers: a hex address found at the start of an ipconfig output line, and
 * the serial number of a path's volume. GetMac runs ipconfig and returns what OutputDataHandle
 * leaves in the shared static strmac, while GetVolumeNumber calls GetVolumeInformation and keeps
 * only the serial.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;

namespace Encrypt
{
    public class UIFinder
    {
        [DllImport("kernel32.dll")]
        public static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);

        /// <summary>
        /// Written by OutputDataHandle from the output thread; it stays empty when no line matches,
        /// so GetMac then returns an empty string.
        /// </summary>
        private static string strmac = string.Empty;
        public static string GetMac()
        {
            // Reset first because the handler stops at the first non-empty value and would
            // otherwise keep the result of an earlier call.
            strmac = string.Empty;
            Process p = new Process();
            ProcessStartInfo start = new ProcessStartInfo(string.Format(@"{0}\ipconfig.exe", Environment.SystemDirectory));
            p.StartInfo = start;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.CreateNoWindow = true;
            start.UseShellExecute = false;
            p.OutputDataReceived += new DataReceivedEventHandler(OutputDataHandle);
            p.Start();
            p.BeginOutputReadLine();
            Thread.Sleep(500);
            // The parameterless WaitForExit also waits for the asynchronous output events to
            // finish, so strmac is final when it is returned.
            p.WaitForExit();//等待进程执行完成
            return strmac;
        }
        
        static void OutputDataHandle(object sendingProcess, DataReceivedEventArgs outLine)
        {
            //一旦经过正则匹配，则说明获取到了Mac地址
            if (!string.IsNullOrEmpty(strmac))
                return;
            if (outLine.Data == null)
                return;
            //获取Mac地址的长度，Mac地址都是17，如果长度小于17，则排除
            if (outLine.Data.Length < 17)
                return;
            // The pattern is 17 characters long, so on this 17-character prefix a match must cover
            // it whole, as in 00-1A-2B-3C-4D-5E.
            string tmp = outLine.Data.Substring(0, 17);
            Regex rx = new Regex(@"([A-Fa-f0-9]{2}-){5}[A-Fa-f0-9]{2}");//使用正则，得到的第一个地址就是Mac地址
            if (rx.IsMatch(tmp))
                strmac = tmp;
        }

        public static bool GetVolumeNumber(string path, out uint serNum)
        {
            // Set before the call so the out value is 0 when the call fails; a path such as
            // C:\data\a.txt is reduced to its root C:\.
            serNum = 0;
            uint maxLen = 0;
            StringBuilder VolLabel = new StringBuilder(256);  // Label
            uint VolFlags = 0;
            StringBuilder FileSysName = new StringBuilder(256); // File System Name

            long Ret = GetVolumeInformation(
                   Path.GetPathRoot(path), // 根路径
                   VolLabel,               // Label
                   (uint)VolLabel.Capacity,// Label长
                   ref serNum,             // 序列号
                   ref maxLen,             // 允许的最大文件长度
                   ref VolFlags,           // File System Flag
                    FileSysName,           // File System Name
                (uint)FileSysName.Capacity);//File System Name长 

            return Ret != 0;
        }
    }
}
