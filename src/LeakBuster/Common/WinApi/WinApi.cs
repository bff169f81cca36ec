using System;
using System.Runtime.InteropServices;

namespace LeakBuster.Common.WinApi
{
    /// <summary>
    /// Windows API calls of the program.
    /// </summary>
    public static class WinApi
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags);
    }
}
