// Stand-in for Serilog.Sinks.Unity3D: a Serilog sink that writes each event to the Unity console (UnityEngine.Debug).
using System.IO;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Formatting.Display;
using Serilog.Sinks.Unity3D;

namespace Serilog.Sinks.Unity3D
{
    public sealed class Unity3DLogEventSink : ILogEventSink
    {
        private readonly ITextFormatter _formatter;

        public Unity3DLogEventSink(ITextFormatter formatter) => _formatter = formatter;

        /// <summary>warnings go to LogWarning, errors to LogError, the rest to Log</summary>
        public void Emit(LogEvent logEvent)
        {
            using var writer = new StringWriter();
            _formatter.Format(logEvent, writer);
            var message = writer.ToString().TrimEnd();
            switch (logEvent.Level)
            {
                case LogEventLevel.Warning:
                    UnityEngine.Debug.LogWarning(message);
                    break;
                case LogEventLevel.Error:
                case LogEventLevel.Fatal:
                    UnityEngine.Debug.LogError(message);
                    break;
                default:
                    UnityEngine.Debug.Log(message);
                    break;
            }
        }
    }
}

namespace Serilog
{
    public static class Unity3DLoggerConfigurationExtensions
    {
        private const string DefaultOutputTemplate = "[{Level:u3}] {Message:lj}{NewLine}{Exception}";

        /// <summary>
        /// Takes no options here; the Serilog.Sinks.Unity3D extension also accepts an output
        /// template and a minimum level as optional arguments.
        /// </summary>
        public static LoggerConfiguration Unity3D(this LoggerSinkConfiguration sinkConfiguration) =>
            sinkConfiguration.Sink(new Unity3DLogEventSink(new MessageTemplateTextFormatter(DefaultOutputTemplate)));
    }
}
