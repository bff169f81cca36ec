/*
 * Exposes the entry assembly's GuidAttribute value, which serves as the single-instance key and as
 * the updater's application identifier.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: Guid("3f6c1a52-8d2e-4b7a-9c41-5e0d7b2a9f13")]
[assembly: InternalsVisibleTo("LeakBuster.Tests")]

namespace LeakBuster
{
    public static class ProgramInfo
    {
        public static string AssemblyGuid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads the entry assembly, which need not be the assembly that declares the GUID
                // in this file.
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((GuidAttribute)attributes[0]).Value;
            }
        }
    }
}
