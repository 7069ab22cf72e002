// Stand-in for the IZ framework's api and data object bases: objects the api describes, and objects the data layer stores.
using System.Collections.Generic;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;

namespace IZ.Core.Data;

/// <summary>An object the api can send and receive.</summary>
public class ApiObject : TransientObject {
  public ApiObject() { }

  public ApiObject(IZContext context) : base(context) { }
}

/// <summary>An object the data layer stores (one table per type), found again by its key.</summary>
public class DataObject : ApiObject {
  public DataObject() { }

  public DataObject(IZContext context) : base(context) { }

  /// <summary>The key this object is stored under (unique within its table).</summary>
  [JsonIgnore]
  public virtual string KeyId => null;

  public override Dictionary<string, object> EventProperties {
    get {
      var props = base.EventProperties;
      props["id"] = KeyId;
      return props;
    }
  }
}
