using IZ.Core.Contexts;

namespace Lib.Behaviours
{
    /// <summary>Makes the controller that shows an item of data (e.g. a card of a grid).</summary>
    public interface IDataControllerFactory<in T, out TC>
    {
        IZContext Context { get; }

        TC CreateController(T data);
    }
}
