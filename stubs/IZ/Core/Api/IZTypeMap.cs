// Stand-in for the IZ framework's type map: the api's object descriptors and root methods (by operation type and resolver).
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;

namespace IZ.Core.Api;

public interface IZTypeMap {
  /// <summary>Root methods: operation base (ZQueryBase, ZMutationBase, ZSubscriptionBase) -> resolver type -> field name -> method.</summary>
  Dictionary<Type, Dictionary<Type, Dictionary<string, ZMethodDescriptor>>> ApiMethods { get; }

  Dictionary<string, ZObjectDescriptor> ApiObjects { get; }
}

public enum ApiExecutionType {
  Query,
  Mutation,
  Subscription,
}
