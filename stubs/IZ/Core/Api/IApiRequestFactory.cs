// Stand-in for the IZ framework's api request factory: the operation a client sends for a resolver call.
using System.Threading.Tasks;
using StrawberryShake;

namespace IZ.Core.Api;

public interface IApiRequestFactory {
  Task<OperationRequest> CreateRequestAsync(IZResult result, string fields);
}
