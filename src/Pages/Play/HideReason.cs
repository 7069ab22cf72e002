using System;

namespace Pages.Play
{
    /// <summary>Why the music of the play visualization is hidden (it shows when there is no reason).</summary>
    [Flags]
    public enum HideReason
    {
        None = 0,
        Pause = 1,
        Prompt = 2,
    }
}
