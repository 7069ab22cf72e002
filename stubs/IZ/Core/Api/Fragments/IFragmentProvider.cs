// Stand-in for the IZ framework's fragments: the selection a client asks for when it wants a field group of a type.
using System;

namespace IZ.Core.Api.Fragments;

public interface IFragmentProvider {
  /// <summary>The selection set for the field group of the type ("" for scalars).</summary>
  string GetFragment(Type type, string fields);
}
