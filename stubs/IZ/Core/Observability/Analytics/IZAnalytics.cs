// Stand-in for the IZ framework's analytics: product events (screens, searches, content, points, errors), recorded to the log.
using System.Threading.Tasks;
using IZ.Core.Observability.Logging;

namespace IZ.Core.Observability.Analytics;

public interface IZAnalytics {
  void ScreenView(string screenName, string screenClass);

  void Search(string term);

  void SelectContent(string contentType, string itemId);

  /// <summary>Records points earned; the task (a reference, so callers may write <c>?.Forget()</c>) ends when it is sent.</summary>
  Task EarnPoints(ulong points, int? skill);

  void Exception(string description, bool fatal);

  void UserEngagement();
}

/// <summary>Analytics that write each event to the log as "[ANALYTICS] event {properties}".</summary>
public class ZLogAnalytics : IZAnalytics {
  private readonly IZLogger _log;

  public ZLogAnalytics(IZLogger log) {
    _log = log;
  }

  public void ScreenView(string screenName, string screenClass)
    => _log.Information("[ANALYTICS] screen_view {screen} {class}", screenName, screenClass);

  public void Search(string term) => _log.Information("[ANALYTICS] search {term}", term);

  public void SelectContent(string contentType, string itemId)
    => _log.Information("[ANALYTICS] select_content {type} {id}", contentType, itemId);

  public Task EarnPoints(ulong points, int? skill) {
    _log.Information("[ANALYTICS] earn_virtual_currency {points} {skill}", points, skill);
    return Task.CompletedTask;
  }

  public void Exception(string description, bool fatal)
    => _log.Information("[ANALYTICS] exception {description} fatal={fatal}", description, fatal);

  public void UserEngagement() => _log.Verbose("[ANALYTICS] user_engagement");
}
