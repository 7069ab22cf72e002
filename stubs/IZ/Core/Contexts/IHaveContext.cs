// Stand-in for the IZ framework's small context/logger interfaces.
using IZ.Core.Observability.Logging;

namespace IZ.Core.Contexts;

public interface IHaveContext {
  IZContext Context { get; }
}

public interface IHaveLogger {
  IZLogger Log { get; }
}

/// <summary>Marks an object whose members are logged through its own Log.</summary>
public interface IGetLogged : IHaveLogger { }
