/*
 * Microphone device that starts native audio input and forwards each captured buffer to its
 * manager. It also describes itself as a vocal instrument registration whose flags reflect its
 * default, selected and active state.
 */
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib;
using Veldetro.Core.Users.Instruments;
using UnityEngine;

namespace Audio.Wave.Juce.Microphones
{
    public class JuceMicrophone : JuceDevice<JuceMicrophoneData>, IMicrophoneDevice, IRegisterInstrument
    {
        private readonly JuceMicrophoneManager _manager;
        
        public override ushort NumChannels => (ushort) Data.InputChannels.Count;
        /// <summary>
        /// Selected means this device's key equals the saved preference, whether or not the device
        /// is running.
        /// </summary>
        public bool IsSelected => _manager.CurrentDeviceKey == DeviceKey;
        
        /// <summary>
        /// A default device that is selected but not started yields IsDefault | IsSelected, without
        /// IsConnected.
        /// </summary>
        private UserInstrumentFlags GetFlags()
        {
            var flags = UserInstrumentFlags.None;
            if (IsDefault)
                flags |= UserInstrumentFlags.IsDefault;
            if (IsSelected)
                flags |= UserInstrumentFlags.IsSelected;
            if (IsActive)
                flags |= UserInstrumentFlags.IsConnected;

            return flags;
        }

        public InstrumentRegistration ToInstrumentRegistration()
        {
            var flags = GetFlags();

            return new()
            {
                Context = Context,
                Name = DeviceName,
                Disambiguator = DriverName,
                InstrumentCategory = Veldetro.Core.Songs.InstrumentCategory.Vocal,
                FlagVal = (uint) flags,
                Flags = flags,
                Microphone = this,
                SampleRate = (uint?) SampleRate,
                NumChannels = NumChannels,
                Latency = 2,
            };
        }
        
        /// <summary>
        /// Called for each buffer from the bridge; the manager queues it for the next Update.
        /// </summary>
        private void OnMicData(float[] data, int numChannels)
        {
            _manager.OnMicrophoneDataReceived(this, data, numChannels);
        }

        /// <summary>
        /// Order matters: if the native start throws, IsActive stays false and the manager never
        /// records this device as current.
        /// </summary>
        public override void Start()
        {
            JuceAudioBridge.StartAudioInput(Name, OnMicData);
            base.Start();
            
            _manager.OnDeviceStarting(this);
        }

        public override void Stop()
        {
            JuceAudioBridge.StopAudioInput();
            base.Stop();
        }
        public JuceMicrophone(JuceMicrophoneManager manager, JuceMicrophoneData data) : 
            base(manager.AudioVideo, data)
        {
            _manager = manager;
        }
    }
}
