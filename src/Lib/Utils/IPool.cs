using System.Collections.Generic;

namespace Lib.Utils
{
    /// <summary>A pool of reusable objects: claimed ones are busy until they are freed.</summary>
    public interface IPool
    {
        List<T> GetBusy<T>();

        object ClaimObject();

        void FreeObject(object obj);
    }
}
