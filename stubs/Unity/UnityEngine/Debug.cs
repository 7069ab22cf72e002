// Stand-in for UnityEngine.Debug: writes to the player log (standard error) and raises Application's log events.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        private static readonly object _lock = new();

        /// <summary>where the player log goes (standard error unless the host sets another writer)</summary>
        public static TextWriter Writer { get; set; } = Console.Error;

        public static void Log(object message) => Write(LogType.Log, message?.ToString(), Environment.StackTrace);

        public static void Log(object message, Object context) => Log(message);

        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));

        public static void LogWarning(object message) => Write(LogType.Warning, message?.ToString(), Environment.StackTrace);

        public static void LogWarning(object message, Object context) => LogWarning(message);

        public static void LogError(object message) => Write(LogType.Error, message?.ToString(), Environment.StackTrace);

        public static void LogError(object message, Object context) => LogError(message);

        public static void LogException(Exception exception) =>
            Write(LogType.Exception, $"{exception.GetType().Name}: {exception.Message}", exception.StackTrace ?? "");

        public static void LogException(Exception exception, Object context) => LogException(exception);

        private static void Write(LogType type, string message, string stackTrace)
        {
            lock (_lock)
            {
                Writer.WriteLine(type == LogType.Log ? message : $"{type}: {message}");
                if (type is LogType.Exception or LogType.Error)
                    Writer.WriteLine(stackTrace);
                Writer.Flush();
            }

            Application.RaiseLog(message, stackTrace, type);
        }
    }
}
