/*
 * Splash view that only looks up its label element when the UI inflates, and does nothing else
 * with it.
 */
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Components.Splash
{
    public class SplashScreen : TuneUiBehaviour
    {
        private Label _label;

        protected override void InflateUI()
        {
            _label = this.Q<Label>("label");
        }
    }
}
