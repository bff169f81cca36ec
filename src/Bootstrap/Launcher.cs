/*
 * Starts the WPF app only if this process is the first one registered under the entry assembly's
 * GUID. Any later launch returns at once.
 */
using System;

using LeakBuster;

namespace Bootstrap
{
    internal class Launcher
    {
        [STAThread]
        public static void Main() => RunSingleInstance();

        /// <summary>
        /// Starts the application unless another instance is already running.
        /// </summary>
        [STAThread]
        public static void RunSingleInstance()
        {
            if (!SingleInstance<LeakBuster.App>.InitializeAsFirstInstance(ProgramInfo.AssemblyGuid))
            {
                return;
            }

            var app = new LeakBuster.App();
            app.InitializeComponent();
            app.Run();
            // Runs after app.Run returns, when the app has exited.
            SingleInstance<LeakBuster.App>.Cleanup();
        }
    }
}
