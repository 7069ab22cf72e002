/*
 * Renders MIDI notes through a BASSMIDI decode stream with a soundfont, and captures the audio it
 * produces. CreateSynth awaits the soundfont before constructing, because CreateStream reads
 * _soundFont to set the fonts. A static DSP callback copies each rendered block and finds the
 * instance through a GCHandle passed as user data. It queues the block under a lock, and Update
 * later drains the queue into OnPcmDataReceived, so listeners receive blocks in order on the
 * thread that calls Update. FreeStream releases that handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AOT;
using Cysharp.Threading.Tasks;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Midi;
using UnityEngine.Events;
using IZ.Core.Contexts;
using Veldetro.Core.Synths;
using Veldetro.Midi.Synth;
using Debug = UnityEngine.Debug;

namespace Audio.Wave.BassNet.Synths
{
    public class BassNetSynth : BassNetStream, IMidiSynthDevice
    {
        private BassNetSoundFont _soundFont;
        private GCHandle gcHandle;
        /// <summary>
        /// The delegate is kept in a static field so it is not garbage-collected while native code
        /// still holds it. The callback must be static to satisfy MonoPInvokeCallback.
        /// </summary>
        private static readonly DSPPROC DspProc = OnDspData;
        public string SynthId { get; }
        public InstrumentSynthFile SynthFile { get; }
        public UnityEvent<float[]> OnPcmDataReceived { get; } = new UnityEvent<float[]>();

        /// <summary>
        /// This lock guards _channelDataQueue, which is shared between the DSP callback and Update.
        /// </summary>
        private object _queueLock = new ();
        private readonly Queue<float[]> _channelDataQueue = new Queue<float[]>();
        
        private BassNetSynth(string synthId, AudioVideoManager audioVideo, BassNetSoundFont soundFont, InstrumentSynthFile synthFile) : base(audioVideo) {
            SynthFile = synthFile;
            SynthId = synthId;
            _soundFont = soundFont;
        }

        public static async UniTask<BassNetSynth> CreateSynth(AudioVideoManager av, string synthId, InstrumentSynthFile synthFile) {
            BassNetSoundFont soundFont = await BassNetSoundFont.GetSoundFont(synthFile);
            var synth = new BassNetSynth(synthId, av, soundFont, synthFile);
            synth.Register();
            return synth;
        }
        
        protected override int CreateStream() {
            var streamId = BassMidi.BASS_MIDI_StreamCreate(16, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_SAMPLE_FLOAT,
                AudioVideo.Prefs.SampleRate);

            if (streamId == 0) {
                throw new SystemException(
                    $"BassMidi.BASS_MIDI_StreamCreate(16, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_SAMPLE_FLOAT, {AudioVideo.Prefs.SampleRate})  error={Bass.BASS_ErrorGetCode()}");
            }
            
            // The handle keeps this instance reachable from the static callback, which recovers it
            // from the user pointer. It stays allocated until FreeStream.
            gcHandle = GCHandle.Alloc(this);
            Bass.BASS_ChannelSetDSP(streamId, DspProc, GCHandle.ToIntPtr(gcHandle), 0);

            // IsEx selects between the FontsEx and Fonts overloads; in both cases one font entry
            // is applied.
            if (_soundFont.IsEx) {
                if (!BassMidi.BASS_MIDI_StreamSetFonts(streamId, _soundFont.FontsEx, 1))
                    throw new SystemException($"BassMidi.BASS_MIDI_StreamSetFontsEx() error={Bass.BASS_ErrorGetCode()}");
            }
            else {
                if (!BassMidi.BASS_MIDI_StreamSetFonts(streamId, _soundFont.Fonts, 1))
                    throw new SystemException($"BassMidi.BASS_MIDI_StreamSetFonts() error={Bass.BASS_ErrorGetCode()}");
            }

            // This applies a gain set before the stream existed, because the Gain setter only
            // stores the value while StreamId is 0.
            SetStreamGain(streamId, Gain);
            BassMidi.BASS_MIDI_StreamLoadSamples(streamId);
            return streamId;
        }
        
        void OnDsp(float[] pcm) {
            lock (_queueLock) {
                _channelDataQueue.Enqueue(pcm);
            }
        }
        
        [MonoPInvokeCallback(typeof(DSPPROC))]
        static void OnDspData(int handle, int channel, IntPtr buffer, int length, IntPtr user) {
            // BASS gives the length in bytes, so 4096 bytes become 1024 floats.
            var floatCount = length / 4;
            
            var samples = new float[floatCount];
            Marshal.Copy(buffer, samples, 0, floatCount);

            (((GCHandle)user).Target as BassNetSynth)?.OnDsp(samples);
        }
        
        /// <summary>
        /// Sends one raw three-byte MIDI message, a status byte and two data bytes, for example
        /// 0x90, 60, 100, through unmanaged memory. The result is always 1.
        /// </summary>
        private int SendMidiMessage(int command, int data1, int data2) {
            var eventData = new byte[3];
            eventData[0] = (byte)command;
            eventData[1] = (byte)data1;
            eventData[2] = (byte)data2;

            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(eventData[0]) * eventData.Length);
            Marshal.Copy(eventData, 0, ptr, eventData.Length);

            BassMidi.BASS_MIDI_StreamEvents(StreamId, BASSMIDIEventMode.BASS_MIDI_EVENTS_RAW | BASSMIDIEventMode.BASS_MIDI_EVENTS_NORSTATUS, 0, ptr, 3);

            Marshal.FreeHGlobal(ptr);

            return 1;
        }

        public override async UniTask Update() {
            await base.Update();
            
            // Listeners run while the lock is held, so a DSP callback that arrives meanwhile waits
            // until they return.
            lock (_queueLock) {
                while (_channelDataQueue.Any()) {
                    OnPcmDataReceived.Invoke(_channelDataQueue.Dequeue());
                }
            }
        }
        
        
        public override void FreeStream() {
            base.FreeStream();
            // The IsAllocated check means a second call, or a call before CreateStream ever ran,
            // does not free the handle twice.
            if (gcHandle.IsAllocated) {
                gcHandle.Free();
            }
        }

        #region INSTRUMENT API

        /// <summary>
        /// Play a note (begin)
        /// </summary>
        /// <param name="semitone">semitone, 36-96</param>
        /// <param name="channel">0-indexed MIDI channel</param>
        /// <param name="velocity">velocity, 1-127</param>
        public void PressNote(int semitone, int channel = 0, int velocity = 127) {
            // MIDI_EVENT_NOTE packs the key into the low byte and the velocity into the next byte.
            // For example, key 60 with velocity 100 gives 60 | 25600 = 25660.
            int val = semitone | velocity << 8;
            
            try {
                if (!BassMidi.BASS_MIDI_StreamEvent(StreamId, channel, BASSMIDIEvent.MIDI_EVENT_NOTE, val)) {
                    Log.Warning("[BASS] failed to press BassMidi.BASS_MIDI_StreamEvent({stream}, {channel}, {semitone}, {velocity}) because: {error}",
                        StreamId, channel, semitone, velocity, Bass.BASS_ErrorGetCode());
                }
                else {
                    Log.Debug("[BASS] press semitone? {st} {ch} {v}", semitone, channel, velocity);
                }
            }
            catch (Exception e) {
                // Errors are logged and swallowed, so a failed press never reaches the caller.
                Log.Error(e, "[BASS24] failed to press {st}", semitone);
            }
        }
        /// <summary>
        /// Play a note (end)
        /// </summary>
        /// <param name="semitone">semitone, 36-96</param>
        /// <param name="channel">0-indexed MIDI channel</param>
        public void ReleaseNote(int semitone, int channel = 0) {
            try {
                // With no velocity bits the velocity byte is 0, which BASSMIDI treats as a note
                // release.
                if (!BassMidi.BASS_MIDI_StreamEvent(StreamId, channel, BASSMIDIEvent.MIDI_EVENT_NOTE, semitone)) {
                    Log.Warning("[BASS] failed to release BassMidi.BASS_MIDI_StreamEvent({stream}, {channel}, {semitone}) because: {error}",
                        StreamId, channel, semitone, Bass.BASS_ErrorGetCode());
                }
                else {
                    Log.Debug("[BASS] release semitone? {st} {ch}", semitone, channel);
                }
            }
            catch (Exception e) {
                Log.Error(e, "[BASS24] failed to release {st}", semitone);
            }
        }
        
        public void BendNote(int val, int channel = 0) {
            Log.Warning("[BASS24] no bend implementation");
        }
        
        #endregion

        float _gain;
        bool SetStreamGain(int streamId, float gain) {
            // The BASS volume is double the gain, so Gain 0.5 plays at volume 1.0. The warning
            // logs the unscaled value.
            if (!Bass.BASS_ChannelSetAttribute(streamId, BASSAttribute.BASS_ATTRIB_VOL,gain * 2f)) {
                Log.Warning($"BASS_ChannelSetAttribute({streamId}, BASSAttribute.BASS_ATTRIB_VOL, {gain}) failed: {Bass.BASS_ErrorGetCode()}");
                return false;
            }

            return true;
        }
        
        public float Gain
        {
            get
            {
                
                return _gain;
            }
            set
            {
                // The value is stored even when SetStreamGain returns false. If the call throws,
                // _gain keeps its old value.
                try {
                    if (StreamId != 0) {
                        SetStreamGain(StreamId, value);
                    }
                    
                    _gain = value;

                }
                catch (Exception e) {
                    Log.Error(e, "[BASS] failed to set volume to {st}", value);
                }
            }
        }

        /// <summary>
        /// Drops "BassNet" from the type name, so the result looks like "&lt;Synth#123 piano
        /// /&gt;".
        /// </summary>
        public override string ToString() => $"<{GetType().Name.Replace("BassNet", "")}#{StreamId} {SynthId} />";
    }
}
