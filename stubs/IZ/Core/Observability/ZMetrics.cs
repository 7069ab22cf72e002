// Stand-in for the IZ framework's metrics: counters and histograms per object, sent to the IZMetrics service or the log.
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Metrics;

namespace IZ.Core.Observability {
  public static class ZMetrics {
    public const string PlaySessionGroup = "play.session";
    public const string PlayTimeGroup = "play.time";
    public const string PlayPointsGroup = "play.points";
    public const string PlayScoreGroup = "play.score";
    public const string GradeNotesGroup = "grade.notes";
    public const string GradeScoresGroup = "grade.scores";
    public const string VerbCreate = "create";
    public const string VerbOpen = "open";

    public static void IncrementMetric(this TransientObject o, string name, int value, Dictionary<string, object> tags = null) {
      var sink = Sink(o, out var log);
      if (sink != null) sink.Increment(name, value, Tags(o, tags));
      else Log(log, "count", name, value, o);
    }

    public static void HistogramMetric(this TransientObject o, string name, double value, Dictionary<string, object> tags = null) {
      var sink = Sink(o, out var log);
      if (sink != null) sink.Histogram(name, value, Tags(o, tags));
      else Log(log, "histogram", name, value, o);
    }

    private static IZMetrics Sink(TransientObject o, out Serilog.ILogger log) {
      log = o?.Log ?? ZEnv.Log;
      return o?.Context?.ServiceProvider?.GetService(typeof(IZMetrics)) as IZMetrics;
    }

    private static Dictionary<string, object> Tags(TransientObject o, Dictionary<string, object> tags) {
      var all = o?.EventTags ?? new Dictionary<string, object>();
      if (tags != null)
        foreach (var t in tags) all[t.Key] = t.Value;
      return all;
    }

    private static void Log(Serilog.ILogger log, string kind, string name, object value, TransientObject o) {
      log.Debug("[METRIC] {kind} {name} {value} {type}", kind, name, value, o?.GetType().Name);
    }
  }
}

namespace IZ.Core.Observability.Metrics {
  public interface IZMetrics {
    bool Increment(string name, long value, Dictionary<string, object> tags);

    bool Histogram(string name, double value, Dictionary<string, object> tags);
  }
}
