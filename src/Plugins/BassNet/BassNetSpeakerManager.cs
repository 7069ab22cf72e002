/*
 * Enumerates BASS output devices, wraps each one in a BassNetSpeaker, and keeps the chosen
 * speaker's key in the AudioVideo prefs, which BassNetSpeaker.IsSelected compares against. Device
 * count and info come from the playback BASS calls, where the microphone manager uses the
 * recording ones. OnChangingDevice and Update only defer to the base class.
 */
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using Un4seen.Bass;
using UnityEngine;

namespace Audio.Wave.BassNet.Speakers
{
    public class BassNetSpeakerManager : BassNetDeviceManager<BassNetSpeaker>, ISpeakerManager {
        public List<ISpeakerDevice> AllDevices => All.Cast<ISpeakerDevice>().ToList();

        public BassNetSpeakerManager(AudioVideoManager context) : base(context) {
            
        }

        public override string CurrentDeviceKey {
            get => AudioVideo.Prefs.CurrentSpeaker;
            set => AudioVideo.Prefs.CurrentSpeaker = value;
        }

        public ISpeakerDevice CurrentDevice => Current;

        protected override void OnChangingDevice(BassNetSpeaker oldDevice, BassNetSpeaker newDevice) {
            base.OnChangingDevice(oldDevice, newDevice);
        }

        protected override BassNetSpeaker CreateDevice(int i, BASS_DEVICEINFO info) {
            return new BassNetSpeaker(this, i, info);
        }

        protected override int GetDeviceCount() {
            return Bass.BASS_GetDeviceCount();
        }

        protected override BASS_DEVICEINFO GetDeviceInfo(int i) {
            var info = new BASS_DEVICEINFO();
            // Gives null when BASS cannot report info for index i.
            return Bass.BASS_GetDeviceInfo(i, info) ? info : null;
        }
        
        public override async UniTask Update(bool refresh) {
            await base.Update(refresh);
        }
    }
}
