/*
 * Mixes the registered wave streams into one stereo BASS mixer stream, pulls the mixed float
 * samples at a rate paced by a stopwatch, and hands each block to OnData listeners. Start sets the
 * running flag, sets up BASS when needed, creates the mixer and attaches every listed stream.
 * BackgroundUpdate must then be called repeatedly: it runs BASS_Update and, while running, reads
 * as many samples as the elapsed time calls for. Stop clears the flag and frees the mixer and its
 * sources. The Streams list is kept, so a later Start attaches the same streams again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Audio.Wave.BassNet.Microphones;
using Audio.Wave.BassNet.Speakers;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;
using UnityEngine.Events;

namespace Audio.Wave.BassNet.Synths
{
    public class BassNetMixer : BassNetStream, IMixer
    {
        private const int Channels = 2;
        private const int BlockSize = 32;
        private const int BlockSizeInFloats = BlockSize * Channels;

        ushort _sampleRate;
        long _lastReadTicks = 0;
        bool _isRunning = false;

        public readonly List<IWaveStream> Streams = new();
        private readonly Stopwatch _timer = new();

        public ushort LatencyEstimate => 2;

        public UnityEvent<float[], int, int> OnData { get; } = new();

        public BassNetMixer(AudioVideoManager context) : base(context)
        {

        }

        public int SampleRate => _sampleRate;

        /// <summary>
        /// Time taken to play one block, for example 32 / 48000 * 1000 ≈ 0.667 ms at 48 kHz.
        /// </summary>
        TimeSpan TimeBetweenBlocks => TimeSpan.FromMilliseconds(BlockSize / (double)_sampleRate * 1000);

        /// <summary>
        /// Ticks are 100 ns units, so 10,000,000 make a second; for example 200,000 ticks (20 ms)
        /// at 48000 Hz gives 960 samples per channel.
        /// </summary>
        public int GetExpectedSampleCount(long elapsedTicks) => (int)Math.Round(elapsedTicks / 10_000_000.0 * _sampleRate);
        protected override int CreateStream()
        {
            // NONSTOP keeps the mixer producing output (silence) while it has no sources, and
            // NORAMPIN skips the fade-in. A zero handle means failure and is returned as it is.
            var stream = BassMix.BASS_Mixer_StreamCreate((int)AudioVideo.Prefs.SampleRate, Channels,
                BASSFlag.BASS_MIXER_NONSTOP
                | BASSFlag.BASS_MIXER_NORAMPIN);
            if (stream == 0)
            {
                return stream;
            }

            // The rate is cached and the stopwatch restarted only on success, so the first read
            // measures time from the mixer's creation.
            _sampleRate = AudioVideo.Prefs.SampleRate;

            if (_timer.IsRunning)
            {
                _timer.Stop();
            }
            _timer.Start();
            _lastReadTicks = 0;

            Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, 1f);
            return stream;
        }

        public override void Register()
        {
        }

        void Init()
        {
            if (StreamId != 0)
            {
                return;
            }

            // This guard matches the one around BASS_Free in FreeStream, so init and free stay
            // paired. Device 0 is BASS's no-sound device, so the mixer is only heard through the
            // reads in UpdatePipe.
            if (!(AudioVideo.Microphones is BassNetMicrophoneManager) && !(AudioVideo.Speakers is BassNetSpeakerManager))
            {
                BassNetDeviceManager.Setup(AudioVideo);
                if (!Bass.BASS_Init(0, (int)AudioVideo.Prefs.SampleRate, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero))
                {
                    throw new SystemException($"BASS_Init() failed: {Bass.BASS_ErrorGetCode()}");
                }
            }

            EnsureStream();
        }

        public UniTask Startup()
        {
            // With a BASS speaker manager the mixer is not started here. Start failures are logged
            // and not rethrown.
            if (!(AudioVideo.Speakers is BassNetSpeakerManager))
            {
                try
                {
                    Start();
                }
                catch (Exception ex)
                {
                    ZContexts.Error(Log, ex, "[BASS] failed to init");
                }
            }

            ZContexts.Debug(Log, "[MIX] Started");
            return UniTask.CompletedTask;
        }

        public void AddStream(IWaveStream syn)
        {
            // With a live mixer the stream is attached at once, buffered and downmixed to the
            // mixer's channel count. Otherwise it is only listed, and Start attaches it later.
            if (StreamId != 0)
            {
                var strId = syn.EnsureStream();
                ZContexts.Debug(Log, "[MIX] add stream {id} to {self}", syn, StreamId);
                if (!BassMix.BASS_Mixer_StreamAddChannel(StreamId, strId,
                    BASSFlag.BASS_MIXER_BUFFER
                    | BASSFlag.BASS_MIXER_DOWNMIX
                    ))
                {
                    throw new ArgumentException($"BASS_Mixer_StreamAddChannel({StreamId}, {strId}, BASSFlag.BASS_MIXER_BUFFER | BASSFlag.BASS_MIXER_DOWNMIX) failed: {Bass.BASS_ErrorGetCode()}");
                }
            }

            if (!Streams.Contains(syn))
            {
                Streams.Add(syn);
            }
        }

        public bool RemoveStream(IWaveStream syn)
        {
            // The stream is detached only if it was listed and has a handle, but it is freed in
            // every case.
            var removed = Streams.Remove(syn);
            if (removed && syn.StreamId != 0)
            {
                BassMix.BASS_Mixer_ChannelRemove(syn.StreamId);
            }

            syn.FreeStream();

            return removed;
        }

        public override async UniTask Update()
        {
            await base.Update();
            await UniTask.WhenAll(Streams.Select(s => s.Update()));
        }

        public void BackgroundUpdate(double elapsedMs)
        {
            // The update period is capped at 20 ms. The +1 keeps it at least 1, for example 5.4 ms
            // gives 6.
            Bass.BASS_Update(Math.Min((int)elapsedMs + 1, 20));

            if (!_isRunning)
            {
                return;
            }

            try
            {
                UpdatePipe();
            }
            catch (Exception ex)
            {
                ZContexts.Error(Log, ex, "[BASS] failed to update mixer");
            }
        }

        private void UpdatePipe()
        {
            if (StreamId == 0)
            {
                return;
            }

            // Ticks since the last read, so each read covers exactly the wall time that passed.
            var dt = _timer.Elapsed.Ticks - _lastReadTicks;
            _lastReadTicks = _timer.Elapsed.Ticks;

            var expectedFloats = GetExpectedSampleCount(dt) * Channels;
            var data = new float[expectedFloats];
            // The byte length is OR'd with the float flag, for example 960 samples × 2 channels =
            // 1920 floats = 7680 bytes.
            var size = Bass.BASS_ChannelGetData(StreamId, data, expectedFloats * sizeof(float) | (int)BASSData.BASS_DATA_FLOAT);
            if (size < 0)
            {
                var err = Bass.BASS_ErrorGetCode();
                // Ended and invalid-handle errors, such as after the mixer is freed, are not
                // logged.
                if (err != BASSError.BASS_ERROR_ENDED && err != BASSError.BASS_ERROR_HANDLE)
                {
                    ZContexts.Warning(Log, "[BASS] BASS_ChannelGetData() failed to read: {err}", err);
                }
            }
            if (size <= 0)
            {
                return;
            }
            var floatCount = size / sizeof(float);
            // Only the floats actually returned are copied, so listeners get an array of exact
            // length.
            OnData.Invoke(data.AsSpan()[..floatCount].ToArray(), Channels, _sampleRate);
        }

        public override void FreeStream()
        {
            base.FreeStream();
            // A copy is iterated while each source is freed. The list itself is not cleared, so
            // Start can re-attach the streams.
            foreach (var str in Streams.ToList())
            {
                str.FreeStream();
            }

            if (!(AudioVideo.Microphones is BassNetMicrophoneManager) && !(AudioVideo.Speakers is BassNetSpeakerManager))
            {
                Bass.BASS_Free();
            }
        }

        public void Stop()
        {
            _isRunning = false;
            FreeStream();
        }

        public void Start()
        {
            // Repeated calls do nothing until Stop clears the flag. Init also returns early if a
            // mixer already exists.
            if (_isRunning)
            {
                return;
            }

            _isRunning = true;
            Init();
            foreach (var stream in Streams)
            {
                AddStream(stream);
            }
        }

        public UniTask Ready() => UniTask.CompletedTask;
    }
}
