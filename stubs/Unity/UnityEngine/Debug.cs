// Stand-in for UnityEngine.Debug: writes to the player log (standard error) and raises Application's log event.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        private static readonly object _lock = new();

        /// <summary>
        /// A null message prints as an empty line here, whereas Unity logs the text Null.
        /// </summary>
        public static void Log(object message) => Write(LogType.Log, message?.ToString(), "");

        public static void LogWarning(object message) => Write(LogType.Warning, message?.ToString(), "");

        public static void LogError(object message) => Write(LogType.Error, message?.ToString(), Environment.StackTrace);

        public static void LogException(Exception exception) =>
            Write(LogType.Exception, $"{exception.GetType().Name}: {exception.Message}", exception.StackTrace ?? "");

        private static void Write(LogType type, string message, string stackTrace)
        {
            lock (_lock)
            {
                Console.Error.WriteLine(type == LogType.Log ? message : $"{type}: {message}");
                if (type == LogType.Exception)
                    Console.Error.WriteLine(stackTrace);
            }

            Application.RaiseLog(message, stackTrace, type);
        }
    }
}
