/*
 * Speaker device that opens native audio output and pushes mixer buffers to it after converting
 * them to its own channel count and sample rate.
 */
using System;
using System.Linq;
using Audio.Instruments;
using IZ.Core.Contexts;
using UnityEngine.Events;

namespace Audio.Wave.Juce.Speakers
{
    public class JuceSpeaker : JuceDevice<JuceSpeakerData>, ISpeakerDevice
    {
        private readonly JuceSpeakerManager _manager;

        public override ushort NumChannels => (ushort) Data.OutputChannels.Count;
        
        protected bool IsMono => NumChannels == 1;
        protected bool IsStereo => NumChannels >= 2;

        public override void Start()
        {
            // Rejects devices that report no output channels before any native call, which leaves
            // IsActive false.
            if(Data.OutputChannels.Count < 1)
                throw new ArgumentException("Output not supported!");
            
            JuceAudioBridge.StartAudioOutput(Name);
            
            base.Start();
            
            _manager.OnDeviceStarting(this);
        }

        public override void Stop()
        {
            JuceAudioBridge.StopAudioOutput();
            base.Stop();
        }

        public void PipeAudio(float[] data, int numInputChannels, int sampleRate)
        {
            // Buffers that arrive while the speaker is stopped are dropped, not queued.
            if (!IsActive)
                return;

            data = AudioBuffer.ConvertStream(data, numInputChannels, NumChannels, sampleRate, SampleRate);

            // While the MIDI timer runs, the first buffer holding any sample above float.Epsilon
            // logs the elapsed time and stops the timer, so later buffers skip this check.
            if (InstrumentDevice.MidiTimer?.IsRunning ?? false)
            {
                var empty = !data.Any(d => Math.Abs(d) > float.Epsilon);
                if (!empty)
                {
                    ZContexts.Information(Log, "[MIDI] synth took {ms}ms", InstrumentDevice.MidiTimer.Elapsed.TotalMilliseconds);
                    InstrumentDevice.MidiTimer.Stop();
                }
            }
            
            JuceAudioBridge.PushAudioToOutput(data, NumChannels);
        }

        public JuceSpeaker(JuceSpeakerManager manager, JuceSpeakerData data) : 
            base(manager.AudioVideo, data)
        {
            _manager = manager;
        }
    }
}
