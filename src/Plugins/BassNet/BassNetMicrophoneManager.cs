/*
 * Exposes BASS recording devices as microphones: it counts and queries them by index, builds one
 * BassNetMicrophone per index, and stores the chosen device key in the microphone preference. Each
 * Update runs the base refresh and then has every device drain its queued recorded buffers. Those
 * buffers come back through OnMicrophoneDataReceived, which creates and registers a single pipe on
 * first use and then raises OnDataReceived with the data and the device's channel count. Dispose
 * releases that pipe before the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Audio.Wave.BassNet.Speakers;
using Cysharp.Threading.Tasks;
using Un4seen.Bass;
using UnityEngine;
using UnityEngine.Events;

namespace Audio.Wave.BassNet.Microphones
{
    public class BassNetMicrophoneManager : BassNetDeviceManager<BassNetMicrophone>, IMicrophoneManager {
        /// <summary>
        /// A new list is built on each access.
        /// </summary>
        public List<IMicrophoneDevice> AllDevices => All.Cast<IMicrophoneDevice>().ToList();
        public IMicrophoneDevice CurrentDevice => Current;

        public override string CurrentDeviceKey {
            get => AudioVideo.Prefs.CurrentMicrophone;
            set => AudioVideo.Prefs.CurrentMicrophone = value;
        }

        public BassNetMicrophoneManager(AudioVideoManager context) : base(context) {
            
        }

        protected override int GetDeviceCount() {
            return Bass.BASS_RecordGetDeviceCount();
        }

        public void OnMicrophoneDataReceived(BassNetMicrophone microphone, byte[] data) {
            CreatePipeBack();
            OnDataReceived.Invoke(microphone, data, microphone.NumChannels);
        }

        protected override BASS_DEVICEINFO GetDeviceInfo(int i) {
            var info = new BASS_DEVICEINFO();
            // Gives null whenever BASS reports no info for index i.
            return Bass.BASS_RecordGetDeviceInfo(i, info) ? info : null;
        }

        protected override BassNetMicrophone CreateDevice(int i, BASS_DEVICEINFO info) {
            return new BassNetMicrophone(this, i, info);
        }
        
        /// <summary>
        /// Data delivery and OnDataReceived happen on the thread that awaits this method, after the
        /// base refresh.
        /// </summary>
        public override async UniTask Update(bool refresh) {
            await base.Update(refresh);
            foreach (var device in All) {
                device.Update();
            }
        }
        
        #region MasterFilter

        private BassNetPipe _pipeBack;
       
        public UnityEvent<IMicrophoneDevice, byte[], int> OnDataReceived { get; } = new UnityEvent<IMicrophoneDevice, byte[], int>();

        /// <summary>
        /// The pipe is created lazily on the first data received, and later calls return early, so
        /// each manager holds at most one pipe.
        /// </summary>
        private void CreatePipeBack() {
            if (_pipeBack != null) return;
            _pipeBack = new BassNetPipe(AudioVideo);
            _pipeBack.Register();
        }

        #endregion

        public override void Dispose() {
            _pipeBack?.Dispose();
            base.Dispose();
        }
    }
}
