using System;

namespace Audio
{
    /// <summary>
    /// The audio settings a user turns on or off (stored in the prefs as a number).
    /// </summary>
    [Flags]
    public enum AudioPrefFlag : ulong
    {
        None = 0,

        /// <summary>Microphones are heard through the speakers.</summary>
        LoopbackMicrophones = 1 << 0,

        /// <summary>MIDI instruments are heard through their synths.</summary>
        LoopbackInstruments = 1 << 1,

        /// <summary>Speakers and microphones are opened through JUCE rather than BASS.</summary>
        JuceDevices = 1 << 2,
    }
}
