using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Audio.Midi.VirtualKeyboard
{
    /// <summary>
    /// The panel that holds the on-screen keyboard (view: VirtualKeyboard.uxml).
    /// </summary>
    public class VirtualKeyboardUI : TuneUiBehaviour
    {
        public VirtualKeyboardController Keyboard { get; private set; }

        protected override void InflateUI()
        {
            Keyboard = AddController(new VirtualKeyboardController(Context, Q<VisualElement>("keyboard")));
        }
    }
}
