/*
 * Microphone data whose input channel names set the device's channel count.
 */
using System.Collections.Generic;

namespace Audio.Wave.Juce.Microphones
{
    public class JuceMicrophoneData : JuceDeviceData
    {
        public List<string> InputChannels { get; set; } = null!;
    }
}
