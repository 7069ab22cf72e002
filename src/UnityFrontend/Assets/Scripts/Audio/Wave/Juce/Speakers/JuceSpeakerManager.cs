/*
 * Speaker manager that feeds mixer output to the current speaker and saves the chosen speaker in
 * preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Json;
using UnityEngine;
using UnityEngine.Events;

namespace Audio.Wave.Juce.Speakers
{
    public class JuceSpeakerManager : JuceDeviceManager<JuceSpeaker>, ISpeakerManager
    {
        public List<ISpeakerDevice> AllDevices => 
            Devices.Cast<ISpeakerDevice>().ToList();
        public ISpeakerDevice? CurrentDevice => Current;

        public override string CurrentDeviceKey
        {
            get => AudioVideo.Prefs.CurrentSpeaker;
            set => AudioVideo.Prefs.CurrentSpeaker = value;
        }
        
        public override async UniTask Refresh()
        {
            var devices = await JuceAudioBridge.GetOutputDevices(Context);
            await LoadDevices(devices.Select(d => new JuceSpeaker(this, d)).ToList());
        }

        /// <summary>
        /// Mixer buffers go only to Current; with no current speaker they are discarded.
        /// </summary>
        private void OnMixerData(float[] data, int numChannels, int sampleRate)
        {
            Current?.PipeAudio(data, numChannels, sampleRate);
        }

        public JuceSpeakerManager(AudioVideoManager context) : base(context)
        {
            // Subscribes only if a mixer exists at construction; Dispose removes the same
            // listener.
            AudioVideo.Mixer?.OnData.AddListener(OnMixerData);
        }

        public override async UniTask Update(bool refresh)
        {
            await base.Update(refresh);
            
            // A refresh request re-queries the plugin's output devices and merges them into
            // Devices.
            if (refresh)
            {
                await Refresh();
            }
        }

        public override void Dispose()
        {
            AudioVideo.Mixer?.OnData.RemoveListener(OnMixerData);
            base.Dispose();
        }
    }
}
