using System;

namespace LeakBuster.Common.Log
{
    /// <summary>
    /// The log levels; a sender (an object or a type) names the class that writes.
    /// </summary>
    public static class LBLogExtensions
    {
        public static void Error(this ILog log, object message)
        {
            log.Write("ERROR", Text(null, message, null));
        }

        public static void Error(this ILog log, object message, Exception exception)
        {
            log.Write("ERROR", Text(null, message, exception));
        }

        public static void Error(this ILog log, object sender, object message)
        {
            log.Write("ERROR", Text(sender, message, null));
        }

        public static void Error(this ILog log, object sender, object message, Exception exception)
        {
            log.Write("ERROR", Text(sender, message, exception));
        }

        public static void Warn(this ILog log, object message)
        {
            log.Write("WARN", Text(null, message, null));
        }

        public static void Warn(this ILog log, object message, Exception exception)
        {
            log.Write("WARN", Text(null, message, exception));
        }

        public static void Warn(this ILog log, object sender, object message)
        {
            log.Write("WARN", Text(sender, message, null));
        }

        public static void Warn(this ILog log, object sender, object message, Exception exception)
        {
            log.Write("WARN", Text(sender, message, exception));
        }

        public static void Info(this ILog log, object message)
        {
            log.Write("INFO", Text(null, message, null));
        }

        public static void Info(this ILog log, object sender, object message)
        {
            log.Write("INFO", Text(sender, message, null));
        }

        public static void Debug(this ILog log, object message)
        {
            log.Write("DEBUG", Text(null, message, null));
        }

        public static void Debug(this ILog log, object sender, object message)
        {
            log.Write("DEBUG", Text(sender, message, null));
        }

        private static string Text(object sender, object message, Exception exception)
        {
            var text = message == null ? string.Empty : message.ToString();
            if (sender != null)
            {
                var type = sender as Type ?? sender.GetType();
                text = type.Name + ": " + text;
            }

            return exception == null ? text : text + Environment.NewLine + exception;
        }
    }
}
