/*
 * Represents one BASS output device and drives the AudioVideo context's shared mixer on it. Start
 * notifies the manager, initialises BASS for this device at the manager's sample rate, starts the
 * mixer and plays its stream, and throws if any of these steps fails. Streams are routed by adding
 * them to that mixer and tagging them with this speaker. Stop stops the mixer and frees BASS, and
 * Dispose runs Stop first.
 */
using System;
using Cysharp.Threading.Tasks;
using Un4seen.Bass;
using UnityEngine;
using UnityEngine.Events;
using IZ.Core.Contexts;
using Debug = UnityEngine.Debug;

namespace Audio.Wave.BassNet.Speakers
{
    public class BassNetSpeaker : BassNetDevice, ISpeakerDevice {
        private readonly BassNetSpeakerManager _manager;
        public string Name => DeviceName;
        /// <summary>
        /// A non-blank stored key selects only the device with a matching key. A blank or
        /// whitespace key falls back to IsDefault, so the system default counts as selected.
        /// </summary>
        public override bool IsSelected {
            get {
                if (!string.IsNullOrWhiteSpace(_manager.CurrentDeviceKey)) {
                    return _manager.CurrentDeviceKey == DeviceKey;
                }

                return IsDefault;
            }
        }

        /// <summary>
        /// Yields 0 when no mixer exists, and Start treats 0 as having no mixer.
        /// </summary>
        private int MixerStreamId => _manager.AudioVideo.Mixer?.StreamId ?? 0;
        
        public BassNetSpeaker(BassNetSpeakerManager manager, int id, BASS_DEVICEINFO deviceInfo)
            : base(manager.Context, id, deviceInfo)
        {
            _manager = manager;
        }
        
        public override void Start() {
            _manager.OnStarting(this);
            
            // Initializes the output device
            if (!Bass.BASS_Init(Id, _manager.SampleRate, BASSInit.BASS_DEVICE_DEFAULT, System.IntPtr.Zero))
                throw new System.SystemException(
                    $"BASS_Init({Id}, {_manager.SampleRate}, {BASSInit.BASS_DEVICE_DEFAULT}, IntPtr.Zero) failed: {Bass.BASS_ErrorGetCode()}");

            _manager.AudioVideo.Mixer?.Start();

            // A missing mixer also gives a zero id and ends Start with this exception.
            if (MixerStreamId == 0) {
                throw new ArgumentException("BASS has no Mixer");
            }
            
            if (!Bass.BASS_ChannelPlay(MixerStreamId, false)) {
                // Undoes the mixer start and BASS_Init before the failure is reported.
                Stop();
                throw new SystemException(
                    $"BASS_ChannelPlay({MixerStreamId}, false) failed: {Bass.BASS_ErrorGetCode()}");
            }

            Log.Debug("[BASS] created speaker mixer for {speaker}", this);
        }

        public void AddStream(BassNetStream stream) {
            _manager.AudioVideo.Mixer?.AddStream(stream);
            // The stream records this speaker even when no mixer received it.
            stream.Speaker = this;
        }

        public void RemoveStream(BassNetStream stream) {
            _manager.AudioVideo.Mixer?.RemoveStream(stream);
        }

        public override void Stop() {
            _manager.AudioVideo.Mixer?.Stop();
            Bass.BASS_Free();
        }

        public override void Dispose() {
            Stop();
            base.Dispose();
        }
    }
}
