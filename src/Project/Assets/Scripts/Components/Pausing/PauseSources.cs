/*
 * Reports what a pause state implies through extension methods on PauseSource.
 */
namespace Components.Pausing
{
    public static class PauseSources
    {
        /// <summary>
        /// Any value above zero counts as paused.
        /// </summary>
        public static bool IsPaused(this PauseSource s) => s > 0;
        /// <summary>
        /// Because IsPauseScreenVisible returns false, this is true only for PauseSource.Controls.
        /// </summary>
        public static bool IsMusicHidden(this PauseSource s) => s.IsPauseScreenVisible() || s == PauseSource.Controls;
        public static bool IsPauseScreenVisible(this PauseSource s) => false;
    }
}
