// Stand-in for the IZ framework's server connection service (only named in the client's list of services).
namespace IZ.Core.Api;

public interface IServerConnection { }
