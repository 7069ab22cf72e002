using System;

namespace Components.Pausing
{
    /// <summary>
    /// What pauses the app: the user (pause button), the app losing focus, or the play controls (e.g. a prompt).
    /// </summary>
    [Flags]
    public enum PauseSource
    {
        None = 0,
        User = 1,
        App = 2,
        Controls = 4,
    }
}
