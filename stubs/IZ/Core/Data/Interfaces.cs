// Stand-in for the IZ framework's small data interfaces and enums.
namespace IZ.Core.Data;

/// <summary>An object with an id a list can key its items by.</summary>
public interface IItemizable {
  string ItemId { get; }
}

public interface IItemizable<out TKey> : IItemizable {
  new TKey ItemId { get; }
}

public interface ICreatedAt {
  System.DateTime CreatedAt { get; set; }
}

public interface ITimeStampData : ICreatedAt {
  System.DateTime? UpdatedAt { get; set; }
}

/// <summary>Marks an object the api never shows.</summary>
public interface IAmInternal { }

public enum DataState {
  Unchanged,
  Created,
  Updated,
  Deleted,
}

/// <summary>Whether loaded models are tracked (and so saved with the context's data).</summary>
public enum DataModelTracking {
  None,
  Full,
}
