using Lib;
using Veldetro.Midi.Recording;

namespace Audio.Midi.VirtualKeyboard
{
    /// <summary>
    /// The on-screen keyboard of the app as a MIDI input.
    /// </summary>
    public class UnityVirtualMidiInputDevice : VirtualMidiInputDevice
    {
        public UnityVirtualMidiInputDevice(TuneUnity tune) : base(tune.AppFlow.VirtualKeyboard)
        {
        }
    }
}
