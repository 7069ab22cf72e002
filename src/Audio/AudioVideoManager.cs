/*
 * Builds the app's audio and video in the constructor: the mixer, a speaker and a microphone
 * manager chosen by the JUCE flag, the video, MIDI and instruments. The device managers are kept
 * as delegate tuples, so startup, the per-frame update and disposal treat either backend the same
 * way. Call `Startup` first, then `Ready`, which loads the prompt and metronome synths in the
 * background, then `Update` once per frame, and finally `Dispose`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Audio.Instruments;
using Audio.Midi;
using Audio.Synths;
using Audio.Video;
using Audio.Wave;
using Audio.Wave.BassNet.Microphones;
using Audio.Wave.BassNet.Speakers;
using Audio.Wave.BassNet.Synths;
using Audio.Wave.Juce.Microphones;
using Audio.Wave.Juce.Speakers;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib;
using Lib.Users;
using Veldetro.Core.Songs;

namespace Audio
{
    /// <summary>
    /// The app's audio and video: the mixer every synth plays into, the speakers and microphones (through BASS, or JUCE
    /// when the prefs say so), the MIDI instruments with their synths, the metronome and prompt synths, and the webcams.
    /// </summary>
    public class AudioVideoManager : LogicBase
    {
        /// <summary>
        /// Speakers are added before microphones, and that is the order in which each frame updates
        /// and disposes them.
        /// </summary>
        private readonly List<(Func<UniTask> Startup, Func<bool, UniTask> Update, IDisposable Manager)> _devices = new();

        private readonly BassNetMixer _mixer;
        private readonly VideoManager _video;

        public AudioVideoManager(TuneUnity tune) : base(tune)
        {
            Tune = tune;
            _mixer = new BassNetMixer(this);
            // The flag is read only here, so a changed pref takes effect only when a new manager
            // is built.
            if (Prefs.AudioFlags.HasFlag(AudioPrefFlag.JuceDevices))
            {
                var speakers = new JuceSpeakerManager(this);
                var microphones = new JuceMicrophoneManager(this);
                (Speakers, Microphones) = (speakers, microphones);
                _devices.Add((speakers.Startup, speakers.Update, speakers));
                _devices.Add((microphones.Startup, microphones.Update, microphones));
            }
            else
            {
                var speakers = new BassNetSpeakerManager(this);
                var microphones = new BassNetMicrophoneManager(this);
                (Speakers, Microphones) = (speakers, microphones);
                _devices.Add((speakers.Startup, speakers.Update, speakers));
                _devices.Add((microphones.Startup, microphones.Update, microphones));
            }

            _video = new VideoManager(this);
            Midi = new MidiManager(this);
            Instruments = new InstrumentManager(this);
        }

        public TuneUnity Tune { get; }

        public TuneUnityPrefs Prefs => Tune.Me.Prefs;

        public IMixer Mixer => _mixer;

        public ISpeakerManager Speakers { get; }

        public IMicrophoneManager Microphones { get; }

        public IVideoManager Video => _video;

        public MidiManager Midi { get; }

        public InstrumentManager Instruments { get; }

        /// <summary>Plays the beats while a score plays (once its synth is loaded).</summary>
        public MetronomeSynth Metronome { get; private set; }

        /// <summary>Plays the notes a prompt asks for (once its synth is loaded).</summary>
        public PromptSynth Prompt { get; private set; }

        /// <summary>Starts the mixer, then opens the speakers and microphones.</summary>
        public async UniTask Startup()
        {
            // The timer is stopped after the catch, so it also stops when startup fails.
            Tune.StartTaskTimer(GetType().Name);
            try
            {
                await Mixer.Startup();
                // Devices start at the same time, but only after the mixer has finished starting.
                await UniTask.WhenAll(_devices.Select(d => d.Startup()));
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the app goes on without audio
                // devices.
                ZContexts.Error(Log, ex, "[AV] failed to start");
            }

            Tune.StopTaskTimer(GetType().Name);
        }

        public async UniTask Ready()
        {
            await Mixer.Ready();
            // `Ready` does not wait for the synths; `Prompt` and `Metronome` stay null until they
            // load, and stay null if loading fails.
            LoadSynths().Forget();
        }

        private async UniTask LoadSynths()
        {
            // The prompt synth is loaded first, and the metronome only after it.
            var prompt = await CreateDefaultSynth("prompt", InstrumentCategory.Piano);
            Prompt = prompt != null ? new PromptSynth(prompt) : null;
            var metronome = await CreateDefaultSynth("metronome", InstrumentCategory.Percussion);
            Metronome = metronome != null ? new MetronomeSynth(metronome) : null;
        }

        private async UniTask<Synthesizer> CreateDefaultSynth(string name, InstrumentCategory category)
        {
            try
            {
                return await Synthesizer.CreateSynth(Tune, name, Tune.Me.SynthDefCache.DefaultForInstrumentCategory(category), 1f);
            }
            catch (Exception ex)
            {
                ZContexts.Error(Log, ex, "[AV] no {name} synth", name);
                // Returning null leaves the matching property null instead of stopping the other
                // synth from loading.
                return null;
            }
        }

        /// <summary>Runs each frame: hands the MIDI messages, recorded samples and mixed output on.</summary>
        public void Update()
        {
            try
            {
                Midi.Update();
                foreach (var device in _devices)
                    device.Update(false).Forget();
                Mixer.Update().Forget();
                // deltaTime is in seconds and is turned into milliseconds: 0.0167 s becomes 16.7.
                Mixer.BackgroundUpdate(UnityEngine.Time.deltaTime * 1000d);
                _video.Update();
            }
            catch (Exception ex)
            {
                // An exception skips the rest of this frame's steps; the next frame tries again.
                ZContexts.Error(Log, ex, "[AV] update failed");
            }
        }

        public override void Dispose()
        {
            // Instruments and synths are disposed before the devices, and the mixer they play into
            // is disposed last.
            Instruments.Dispose();
            Prompt?.Dispose();
            Metronome?.Dispose();
            _video.Dispose();
            foreach (var device in _devices)
                device.Manager.Dispose();
            _mixer.Dispose();
            base.Dispose();
        }
    }
}
