/*
 * Defines a pause screen behaviour whose inflation looks up no elements.
 */
using Lib.Behaviours;

namespace Components.Pausing
{
    public class PauseScreen : TuneUiBehaviour
    {
        protected override void InflateUI()
        {
        }
    }
}
