/*
 * Base types for one audio endpoint reported by the native plugin. The non-generic class holds the
 * active flag that Start and Stop toggle; subclasses call these after their own native start or
 * stop. The generic class maps the parsed device data onto the name, driver, key, default and rate
 * properties, and leaves the channel count to each device kind.
 */
using System;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib;
using Veldetro.Core.Users.Instruments;
using UnityEngine;
using UnityEngine.Events;

namespace Audio.Wave.Juce
{
    public abstract class JuceDevice : TransientObject
    {
        public bool IsActive { get; private set; } 
        public abstract string DeviceName { get; }
        public abstract string DriverName { get; }
        public abstract string DeviceKey { get; }
        public abstract string Name { get; }
        public abstract bool IsDefault { get; }
        public abstract int SampleRate { get; }
        public abstract ushort NumChannels { get; }
        protected readonly AudioVideoManager AudioVideo;
        
        public virtual void Start()
        {
            IsActive = true;
        }

        public virtual void Stop()
        {
            IsActive = false;
        }

        public JuceDevice(AudioVideoManager context) : base(context.Context)
        {
            AudioVideo = context;
        }
    }
    
    public abstract class JuceDevice<TData> : JuceDevice 
        where TData : JuceDeviceData
    {
        protected TData Data { get; }

        public override string Name => Data.Name;
        public override string DeviceName => Data.Name;
        public override string DriverName => Data.Driver;
        public override string DeviceKey => 
            InstrumentRegistration.GetDeviceKey(Data.Name, Data.Driver);
        public override bool IsDefault => Data.IsDefault;
        /// <summary>
        /// Truncates the parsed float rate, so 44100.0 becomes 44100.
        /// </summary>
        public override int SampleRate => (int) Data.DefaultSampleRate;

        protected JuceDevice(AudioVideoManager audioVideo, TData data) : base(audioVideo)
        {
            Data = data;
        }

        /// <summary>
        /// Drops "Juce" from the type name, so a JuceSpeaker with 2 channels at 48000 Hz reads as
        /// &lt;Speaker {DeviceKey} 2ch@48000hz /&gt;.
        /// </summary>
        public override string ToString() => 
            $"<{GetType().Name.Replace("Juce", "")} {DeviceKey} {NumChannels}ch@{SampleRate}hz />";
    }
}
