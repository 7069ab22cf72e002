/*
 * Speaker data whose output channel names set the device's channel count; a count below one stops
 * the speaker from starting.
 */
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace Audio.Wave.Juce.Speakers
{
    public class JuceSpeakerData : JuceDeviceData
    {
        public List<string> OutputChannels { get; set; } = null!;
    }
}
