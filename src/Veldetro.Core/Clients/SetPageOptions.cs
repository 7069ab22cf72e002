namespace Veldetro.Core.Clients;

/// <summary>What to do when a page becomes the current page.</summary>
public class SetPageOptions
{
    /// <summary>Save the page as the one to restore at the next start.</summary>
    public bool Save { get; set; }

    /// <summary>Change the url of the web page that hosts the app.</summary>
    public bool ChangeUrl { get; set; }

    public bool SendPageView { get; set; } = true;
}
