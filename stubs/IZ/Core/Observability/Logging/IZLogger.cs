// Stand-in for the IZ framework's logger: a Serilog logger (message templates, levels, ForContext) under the framework's name.
using System;
using System.Collections.Generic;
using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace IZ.Core.Observability.Logging;

public interface IZLogger : ILogger { }

/// <summary>An IZLogger that passes every event to a Serilog logger.</summary>
public class ZLogger : IZLogger {
  private readonly ILogger _inner;

  public ZLogger(ILogger inner) {
    _inner = inner ?? Serilog.Core.Logger.None;
  }

  public void Write(LogEvent logEvent) => _inner.Write(logEvent);

  public bool IsEnabled(LogEventLevel level) => _inner.IsEnabled(level);

  public bool BindMessageTemplate(string messageTemplate, object[] propertyValues, out MessageTemplate parsedTemplate,
    out IEnumerable<LogEventProperty> boundProperties)
    => _inner.BindMessageTemplate(messageTemplate, propertyValues, out parsedTemplate, out boundProperties);

  public bool BindProperty(string propertyName, object value, bool destructureObjects, out LogEventProperty property)
    => _inner.BindProperty(propertyName, value, destructureObjects, out property);

  public ILogger ForContext(ILogEventEnricher enricher) => new ZLogger(_inner.ForContext(enricher));

  public ILogger ForContext(IEnumerable<ILogEventEnricher> enrichers) => new ZLogger(_inner.ForContext(enrichers));

  public ILogger ForContext(string propertyName, object value, bool destructureObjects = false)
    => new ZLogger(_inner.ForContext(propertyName, value, destructureObjects));

  public ILogger ForContext<TSource>() => new ZLogger(_inner.ForContext<TSource>());

  public ILogger ForContext(Type source) => new ZLogger(_inner.ForContext(source));
}
