namespace Win32Interop
{
    /// <summary>
    /// Win32 window message ids, as CommandLineNative.WindowProc receives them.
    /// </summary>
    internal enum WindowMessage : uint
    {
    }
}
