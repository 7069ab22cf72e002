/*
 * Wraps one BASS recording device. Start initializes the device, reads its channel count and
 * starts a recording channel. The channel's static callback copies each buffer into a queue that
 * all microphones share and tags it with the device id passed as the user pointer. Update, driven
 * by the manager, takes out this device's entries under the lock and forwards them to the manager,
 * putting other devices' entries back. Stop ends the channel and frees recording.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AOT;
using Cysharp.Threading.Tasks;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Songs;
using Un4seen.Bass;
using UnityEngine;
using UnityEngine.Events;
using IZ.Core.Contexts;

namespace Audio.Wave.BassNet.Microphones
{
    public class BassNetMicrophone : BassNetDevice, IMicrophoneDevice {
        private readonly BassNetMicrophoneManager _manager;
        
        /// <summary>
        /// Holding the delegate in a static field keeps it reachable while native code may call it,
        /// and AOT callbacks must be static methods.
        /// </summary>
        private static readonly RECORDPROC RecordProc = OnData;
        private int _recordChannel;
        
        /// <summary>
        /// Each entry holds a copy of the samples, the length BASS reported and the id of the
        /// device that recorded it.
        /// </summary>
        private static readonly Queue<Tuple<byte[],int,int>> AudioQueue = new ();
        private static readonly object AudioLock = new object();
        
        public string Name => DeviceName;
        public override bool IsSelected {
            get {
                // A blank key means no explicit choice has been made, so the default device counts
                // as selected.
                if (!string.IsNullOrWhiteSpace(_manager.CurrentDeviceKey)) {
                    return _manager.CurrentDeviceKey == DeviceKey;
                }
                return IsDefault;
            }
        }
        
        private ushort _numChannels;

        public int SampleRate { get; private set; }

        /// <summary>
        /// The channel count is clamped to mono or stereo, so a 4-channel device records 2 channels
        /// and a 0- or 1-channel device records 1.
        /// </summary>
        public int NumChannels => _numChannels >= 2 ? 2 : 1;
        
        public bool IsRecording => _recordChannel != 0;

        /// <summary>
        /// The sample rate is read from the manager's current setting, not from the SampleRate
        /// captured at Start.
        /// </summary>
        public InstrumentRegistration ToInstrumentRegistration() {
            return new InstrumentRegistration() {
                Context = this.Context,
                Name = DeviceName,
                Disambiguator = DriverName,
                DeviceCategory = DeviceCategory.Microphone,
                InstrumentCategory = InstrumentCategory.Vocal,
                FlagVal = (uint)GetFlags(),
                Flags = GetFlags(),
                Microphone = this,
                SampleRate = (uint) _manager.SampleRate,
                NumChannels = _numChannels,
                Latency = 15,
            };
        }

        private UserInstrumentFlags GetFlags() {
            var flags = UserInstrumentFlags.None;
            if (IsDefault) {
                flags |= UserInstrumentFlags.IsDefault;
            }
            
            if (IsSelected) {
                flags |= UserInstrumentFlags.IsSelected;
            }
            
            // The connected flag is set only when the device is both connected and enabled.
            if(IsConnected && IsEnabled) {
                flags |= UserInstrumentFlags.IsConnected;
            }

            return flags;
        }

        public BassNetMicrophone(BassNetMicrophoneManager manager, int id, BASS_DEVICEINFO deviceInfo) 
            : base(manager.Context, id, deviceInfo) 
        {
            _manager = manager;
        }

        public override void Start() {
            // Returning here keeps a running device from being initialized twice.
            if (IsRecording) return;
            
            _manager.OnStarting(this);
            
            // Initializes a recording device
            if (!Bass.BASS_RecordInit(Id)) {
                // Each failure path frees recording before throwing, and _recordChannel is still
                // 0, so IsRecording stays false.
                Bass.BASS_RecordFree();
                throw new System.SystemException($"[BASS] BASS_RecordInit({Id}) failed: {Bass.BASS_ErrorGetCode()}");

            }
            
            // Get Info
            var info = new BASS_RECORDINFO();
            if (!Bass.BASS_RecordGetInfo(info)) {
                Bass.BASS_RecordFree();
                throw new System.SystemException($"[BASS] BASS_RecordGetInfo() failed: {Bass.BASS_ErrorGetCode()}");
            }
            
            _numChannels = (ushort)info.Channels;

            if (_numChannels < 2) {
                Log.Warning("[BASS] microphone {mic} only has {channels} channels", this, info.Channels);
            }
            
            // start the recording channel
            SampleRate = _manager.SampleRate;
            
            // The Id travels as the user pointer so that the static OnData can tag each buffer
            // with its device.
            _recordChannel = Bass.BASS_RecordStart(SampleRate, NumChannels, BASSFlag.BASS_DEFAULT, RecordProc, new System.IntPtr(Id));
            
            if(_recordChannel == 0) {
                Bass.BASS_RecordFree();
                throw new System.SystemException($"[BASS] BASS_RecordStart({SampleRate}, {info.Channels}, 0, {nameof(OnData)}, IntPtr.Zero) failed: {Bass.BASS_ErrorGetCode()}");
            }
        }

        public override void Stop() {
            if (_recordChannel == 0) {
                return;
            }
            
            Bass.BASS_ChannelStop(_recordChannel);
                
            // Clearing the handle first makes IsRecording false and makes a repeated Stop return
            // early.
            _recordChannel = 0;
            Bass.BASS_RecordFree();
        }
        
        [MonoPInvokeCallback(typeof(RECORDPROC))]
        static bool OnData(int handle, IntPtr buffer, int length, IntPtr user) {
            // The native buffer is only valid during the callback, so its bytes are copied out
            // before queuing.
            var bytes = new byte[length];
            Marshal.Copy(buffer, bytes, 0, length);

            lock (AudioLock) {
                AudioQueue.Enqueue(new Tuple<byte[], int, int>(bytes, length, user.ToInt32()));
            }
            
            // Returning true lets BASS keep recording.
            return true;
        }

        public void Update() {
            lock (AudioLock) {
                // Taking a snapshot of the count bounds the loop, because entries put back for
                // other devices go to the back and are not visited again. For example, device A
                // with a queue of [A,B,A] forwards two buffers and leaves [B].
                var count = AudioQueue.Count;
                while (count-- > 0) {
                    var t = AudioQueue.Dequeue();
                    if (t.Item3 != Id) {
                        AudioQueue.Enqueue(t);
                        continue;
                    }
                    var bytes = t.Item1;
                    var length = t.Item2;
                    
                    if (bytes.Length != length) {
                        Log.Warning("[BASS] mic data was {bytes} but expected {length}", bytes.Length, length);
                    }
                    
                    // This runs while AudioLock is held, so OnData on the recording side waits
                    // until the handlers return.
                    _manager.OnMicrophoneDataReceived(this, bytes);
                }
            }
        }

        public override void Dispose() {
            // Recording stops before the base cleanup so that no callback keeps filling the queue
            // for a disposed device.
            Stop();
            base.Dispose();
        }
    }
}
