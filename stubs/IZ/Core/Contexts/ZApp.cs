// Stand-in for the IZ framework's application base class: holds the app's settings, log, storage and uptime.
using System;
using System.Diagnostics;
using IZ.Core.Observability.Logging;
using IZ.Core.Storage;

namespace IZ.Core.Contexts;

public class ZApp : IZApp, IDisposable {
  private readonly Stopwatch _uptimer = Stopwatch.StartNew();

  public string Name { get; }

  public string Host { get; }

  public ZEnvironment Env { get; }

  public ZTarget Target { get; }

  public IZLogger Log { get; protected set; }

  public virtual string Url { get; set; }

  public virtual string Gql { get; set; }

  private ApplicationStorage _storage;

  public virtual ApplicationStorage Storage {
    get => _storage;
    set {
      _storage = value;
      if (value?.Assets is Assets.BaseAssetProvider provider) provider.App ??= this;
    }
  }

  public Stopwatch Uptimer => _uptimer;

  public ZApp(string name, string host, ZEnvironment env, Func<ZLogBuilder> logFactory = null, ZTarget? target = null) {
    Name = name;
    Host = host;
    Env = env;
    Target = target ?? ZTarget.PublicApp;
    Url = "https://" + host;
    Gql = Url + "/graphql";
    Log = (logFactory ?? ZLogBuilder.Default)().CreateLogger();
    ZEnv.Adopt(Log);
  }

  public virtual IDisposable Profile(string func) => new ProfileScope(this, func);

  public virtual void Dispose() { }

  public override string ToString() => $"{Name}@{Host}";

  private sealed class ProfileScope : IDisposable {
    private readonly ZApp _app;
    private readonly string _func;
    private readonly long _start = Stopwatch.GetTimestamp();

    public ProfileScope(ZApp app, string func) {
      _app = app;
      _func = func;
    }

    public void Dispose() {
      var ms = Stopwatch.GetElapsedTime(_start).TotalMilliseconds;
      if (ms > 100) _app.Log.Verbose("[PROFILE] {func} took {ms}ms", _func, ms);
    }
  }
}
