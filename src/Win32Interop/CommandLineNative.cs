/*
 * Splits a raw command line into arguments by the rules of the Windows shell's CommandLineToArgvW.
 * Each native string is copied into a managed array, and the native block is freed with LocalFree.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;

namespace Win32Interop
{
    [SuppressUnmanagedCodeSecurity]
    internal static class CommandLineNative
    {
        public delegate IntPtr WindowProc(WindowMessage uMsg, IntPtr wParam, IntPtr lParam, out bool handled);

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[] SplitCommandLine(string unparsedCommandLine)
        {
            IntPtr argvPtr = IntPtr.Zero;
            try
            {
                int argc;
                // Returns one block of argc pointers to Unicode strings. An empty input yields the
                // current executable's path as the only argument.
                argvPtr = CommandLineToArgvW(unparsedCommandLine, out argc);
                if (argvPtr == IntPtr.Zero)
                    throw new Win32Exception();
                var args = new string[argc];
                for (var i = 0; i < argc; i++)
                {
                    // Pointer i lies i pointer-sizes in, e.g. index 2 is at offset 16 in a 64-bit
                    // process.
                    var p = Marshal.ReadIntPtr(argvPtr, i*Marshal.SizeOf(typeof (IntPtr)));
                    args[i] = Marshal.PtrToStringUni(p);
                }

                return args;
            }
            finally
            {
                // Also runs when the throw above fires.
                LocalFree(argvPtr);
            }
        }

        [DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CommandLineToArgvW(
            [MarshalAs(UnmanagedType.LPWStr)] string lpCmdLine,
            out int pNumArgs);

        [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        private static extern IntPtr LocalFree(IntPtr hMem);
    }
}
