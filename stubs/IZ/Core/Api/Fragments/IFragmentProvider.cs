// Stand-in for the IZ framework's fragments: the selection a client asks for when it wants a field group of a type.
namespace IZ.Core.Api.Fragments;

public interface IFragmentProvider {
}
