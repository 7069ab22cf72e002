/*
 * Microphone manager that buffers captured audio and releases it once per Update. Bridge callbacks
 * append samples under a lock. ProcessQueue takes the whole queue under that lock, then, outside
 * it, raises OnDataReceived with 8-bit PCM. When the loopback preference is on, it also pipes the
 * float samples to an output pipe that is registered on first use.
 */
using System.Collections.Generic;
using System.Linq;
using Audio.Wave.BassNet.Speakers;
using Cysharp.Threading.Tasks;
using Lib;
using UnityEngine;
using UnityEngine.Events;

namespace Audio.Wave.Juce.Microphones
{
    public class JuceMicrophoneManager : JuceDeviceManager<JuceMicrophone>, IMicrophoneManager
    {
        public UnityEvent<IMicrophoneDevice, byte[], int> OnDataReceived { get; } = new();
        public override string CurrentDeviceKey
        {
            get => AudioVideo.Prefs.CurrentMicrophone;
            set => AudioVideo.Prefs.CurrentMicrophone = value;
        }

        private bool Loopback => AudioVideo.Prefs.AudioFlags.HasFlag(AudioPrefFlag.LoopbackMicrophones);

        private readonly object _micDataLock = new();
        private readonly List<float> _micDataQueue = new();
        private readonly IAudioOutputPipe _pipeBack;
        private bool _pipeBackRegistered;
        private IMicrophoneDevice? _lastDataDevice;
        private int _lastDataNumChannels;

        public void OnMicrophoneDataReceived(JuceMicrophone microphone, float[] samples, int numChannels)
        {
            // The lock guards the queue together with the last device and channel fields, which
            // ProcessQueue reads as a set. A change of device or channel count drops queued
            // samples, so two formats never mix in one delivery.
            lock (_micDataLock)
            {
                // check if new stream
                if (_lastDataDevice != microphone || _lastDataNumChannels != numChannels)
                {
                    // clear the queue and start recording new data
                    _micDataQueue.Clear();
                }
                _micDataQueue.AddRange(samples);
                _lastDataDevice = microphone;
                _lastDataNumChannels = numChannels;
            }
        }
        
        public JuceMicrophoneManager(AudioVideoManager context) : base(context)
        {
            _pipeBack = new BassNetPipe(AudioVideo);
        }
        
        public List<IMicrophoneDevice> AllDevices =>
            Devices.Cast<IMicrophoneDevice>().ToList();
        public IMicrophoneDevice? CurrentDevice => Current;

        public override async UniTask Refresh()
        {
            var devices = await JuceAudioBridge.GetInputDevices(Context);
            await LoadDevices(devices.Select(d => new JuceMicrophone(this, d)).ToList());
        }

        /// <summary>
        /// Everything queued since the last call is delivered as one buffer. For example, three
        /// callbacks of 1024 floats become one 3072-float delivery tagged with the latest device
        /// and channel count.
        /// </summary>
        private void ProcessQueue()
        {
            float[] samples;
            IMicrophoneDevice? device;
            int numChannels;
            lock (_micDataLock)
            {
                if (!_micDataQueue.Any())
                    return;
                
                samples = _micDataQueue.ToArray();
                _micDataQueue.Clear();
                numChannels = _lastDataNumChannels;
                device = _lastDataDevice;
            }
            
            if (device != null!)
            {
                OnDataReceived.Invoke(device, AudioBuffer.FloatToPcm8(samples), numChannels);
                if (Loopback)
                {
                    if (!_pipeBackRegistered)
                    {
                        _pipeBack?.Register();
                        _pipeBackRegistered = true;
                    }

                    // Samples are piped at the microphone's own sample rate.
                    _pipeBack?.PipeData(samples, numChannels, device.SampleRate);
                }
                else if(_pipeBackRegistered)
                {
                    if(_pipeBack != null)
                        AudioVideo.Mixer?.RemoveStream(_pipeBack);
                    _pipeBackRegistered = false;
                }
            }
        }

        public override async UniTask Update(bool refresh)
        {
            await base.Update(refresh);

            ProcessQueue();
        }
    }
}
