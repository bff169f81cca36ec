using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace LeakBuster
{
    /// <summary>
    /// Keeps one instance of the program per user: the first instance owns a named mutex and
    /// listens on a named pipe; a later instance hands its command line to the first one (which
    /// gets it through ISingleInstanceApp.SignalExternalCommandLineArgs) and ends.
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
    {
        private const string ChannelNameSuffix = "SingleInstanceIPCChannel";

        private static Mutex singleInstanceMutex;

        private static CancellationTokenSource listening;

        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            var applicationIdentifier = uniqueName + Environment.UserName;
            var channelName = applicationIdentifier + ChannelNameSuffix;
            bool firstInstance;
            singleInstanceMutex = new Mutex(true, applicationIdentifier, out firstInstance);
            if (firstInstance)
            {
                listening = new CancellationTokenSource();
                Task.Run(() => Listen(channelName, listening.Token));
            }
            else
            {
                SignalFirstInstance(channelName, Environment.GetCommandLineArgs());
            }

            return firstInstance;
        }

        public static void Cleanup()
        {
            if (listening != null)
            {
                listening.Cancel();
                listening = null;
            }

            if (singleInstanceMutex != null)
            {
                try
                {
                    singleInstanceMutex.ReleaseMutex();
                }
                catch (ApplicationException)
                {
                }

                singleInstanceMutex.Dispose();
                singleInstanceMutex = null;
            }
        }

        private static async Task Listen(string channelName, CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    using (var server = new NamedPipeServerStream(channelName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                    {
                        await server.WaitForConnectionAsync(token);
                        var args = new List<string>();
                        using (var reader = new StreamReader(server))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                args.Add(line);
                            }
                        }

                        var application = Application.Current;
                        if (application != null)
                        {
                            application.Dispatcher.BeginInvoke(new Action(() => ((TApplication)application).SignalExternalCommandLineArgs(args)));
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (IOException)
                {
                }
            }
        }

        private static void SignalFirstInstance(string channelName, IList<string> args)
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", channelName, PipeDirection.Out))
                {
                    client.Connect(1000);
                    using (var writer = new StreamWriter(client))
                    {
                        foreach (var arg in args)
                        {
                            writer.WriteLine(arg);
                        }
                    }
                }
            }
            catch (TimeoutException)
            {
            }
            catch (IOException)
            {
            }
        }
    }
}
