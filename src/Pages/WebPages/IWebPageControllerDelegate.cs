using IZ.Core.Contexts;

namespace Pages.WebPages
{
    /// <summary>The screen that shows a <see cref="WebPageController"/>: told when a page redirects to another path.</summary>
    public interface IWebPageControllerDelegate
    {
        IZContext Context { get; }

        void OnWebPageRedirect(string path);
    }
}
