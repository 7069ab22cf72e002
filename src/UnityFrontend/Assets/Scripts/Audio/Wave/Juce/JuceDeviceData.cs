/*
 * Fields parsed from the plugin's JSON device list, shared by microphone and speaker data. The
 * string properties start as null! and rely on deserialization to fill them, and the base object
 * is given no context.
 */
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Json;

namespace Audio.Wave.Juce
{
    public abstract class JuceDeviceData : TransientObject
    {
        public string Name { get; set; } = null!;
        public bool IsDefault { get; set; }
        public string Type { get; set; } = null!;
        public string Driver { get; set; } = null!;
        public float DefaultSampleRate { get; set; }
        public List<float> AvailableSampleRates { get; set; } = new ();

        protected JuceDeviceData() : base(null!)
        {
        }
    }
}
