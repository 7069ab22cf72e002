/*
 * Combines one BassNetSynth per section of an instrument synthesizer definition into a single
 * synth device. Each note goes to the first section whose semitone range holds it, Gain is copied
 * to every section, and every section's PCM data is raised again on one OnPcmDataReceived event.
 * Instances come only from the async CreateSynth, and Dispose takes each section out of the mixer
 * and disposes it.
 */
using System.Collections.Generic;
using System.Linq;
using Audio.Wave.BassNet.Synths;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib;
using UnityEngine.Events;
using Veldetro.Core.Synths;
using Veldetro.Midi.Synth;

namespace Audio.Synths
{
    /// <summary>
    /// Plays an instrument synthesizer: each of its sections (a range of semitones) through a SoundFont synth in the mixer.
    /// </summary>
    public class Synthesizer : TransientObject, IMidiSynthDevice
    {
        private readonly AudioVideoManager _audioVideo;
        /// <summary>
        /// Kept in definition order, so where section ranges overlap, the earlier section plays the
        /// note.
        /// </summary>
        private readonly List<(InstrumentSynthSection Section, BassNetSynth Synth)> _sections;
        private float _gain;

        private Synthesizer(AudioVideoManager audioVideo, string synthId, List<(InstrumentSynthSection, BassNetSynth)> sections)
            : base(audioVideo.Context)
        {
            _audioVideo = audioVideo;
            SynthId = synthId;
            _sections = sections;
            foreach (var (_, synth) in _sections)
                synth.OnPcmDataReceived.AddListener(OnPcmDataReceived.Invoke);
        }

        public static async UniTask<Synthesizer> CreateSynth(TuneUnity tune, string name, InstrumentSynthesizer definition, float gain)
        {
            // For a name "piano" and a definition Id "grand", the id is "piano/grand", and every
            // section's synth shares it.
            var synthId = name + "/" + definition.Id;
            var sections = new List<(InstrumentSynthSection, BassNetSynth)>();
            foreach (var section in definition.Sections)
                sections.Add((section, await BassNetSynth.CreateSynth(tune.AudioVideo, synthId, section.FindSynthFile())));

            // Gain is set through the property after construction, so it reaches each section.
            var synthesizer = new Synthesizer(tune.AudioVideo, synthId, sections) { Gain = gain };
            ZContexts.Debug(synthesizer.Log, "[SYNTH] created {synth}", synthesizer);
            return synthesizer;
        }

        public string SynthId { get; }

        public UnityEvent<float[]> OnPcmDataReceived { get; } = new();

        public float Gain
        {
            get => _gain;
            set
            {
                _gain = value;
                foreach (var (_, synth) in _sections)
                    synth.Gain = value;
            }
        }

        /// <summary>
        /// A missing bound means 0 or 127. With sections 0–59 and 60–(none), semitone 72 goes to
        /// the second section. With no match, FirstOrDefault yields a default tuple whose Synth is
        /// null, so PressNote and ReleaseNote do nothing.
        /// </summary>
        private BassNetSynth GetSynth(int semitone) => _sections
            .FirstOrDefault(s => (s.Section.MinSemitone ?? 0) <= semitone && semitone <= (s.Section.MaxSemitone ?? 127))
            .Synth;

        public void PressNote(int semitone, int channel = 0, int velocity = 127) => GetSynth(semitone)?.PressNote(semitone, channel, velocity);

        public void ReleaseNote(int semitone, int channel = 0) => GetSynth(semitone)?.ReleaseNote(semitone, channel);

        public override void Dispose()
        {
            foreach (var (_, synth) in _sections)
            {
                synth.OnPcmDataReceived.RemoveListener(OnPcmDataReceived.Invoke);
                _audioVideo.Mixer.RemoveStream(synth);
                synth.Dispose();
            }

            // Clearing means a second Dispose loops over nothing and ToString reports zero
            // sections.
            _sections.Clear();
            base.Dispose();
        }

        public override string ToString() => $"<Synthesizer {SynthId} sections={_sections.Count} />";
    }
}
