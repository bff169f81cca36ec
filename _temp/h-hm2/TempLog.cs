// Temporary (h-hm2) until h-common's LeakBuster.Common.Log lands.
using System;

namespace LeakBuster.Common.Log
{
    public interface ILog { void Write(string level, string text); }

    public static class LBLogExtensions
    {
        public static void Error(this ILog log, object message) { log.Write("ERROR", "" + message); }
        public static void Error(this ILog log, object message, Exception exception) { log.Write("ERROR", message + " " + exception); }
        public static void Error(this ILog log, object sender, object message, Exception exception) { log.Write("ERROR", message + " " + exception); }
        public static void Warn(this ILog log, object message) { log.Write("WARN", "" + message); }
        public static void Warn(this ILog log, object sender, object message) { log.Write("WARN", "" + message); }
        public static void Info(this ILog log, object message) { log.Write("INFO", "" + message); }
        public static void Info(this ILog log, object sender, object message) { log.Write("INFO", "" + message); }
    }

    public static class LogProvider
    {
        private sealed class ConsoleLog : ILog { public void Write(string level, string text) { Console.Error.WriteLine(level + " " + text); } }
        public static ILog Log { get; } = new ConsoleLog();
    }
}
