using System;
using System.IO;

namespace LeakBuster.Common.Log
{
    /// <summary>
    /// The program's log: one file in the program's data folder (the file the support job sends).
    /// </summary>
    public static class LogProvider
    {
        private static readonly ILog log = new FileLog();

        public static ILog Log
        {
            get { return log; }
        }

        public static string LogFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LeakBuster", "Logs"); }
        }

        public static string LogFilePath
        {
            get { return Path.Combine(LogFolder, "LeakBuster.log"); }
        }

        private sealed class FileLog : ILog
        {
            private readonly object sync = new object();

            public void Write(string level, string text)
            {
                var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, text, Environment.NewLine);
                lock (sync)
                {
                    try
                    {
                        Directory.CreateDirectory(LogFolder);
                        File.AppendAllText(LogFilePath, line);
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }
    }
}
