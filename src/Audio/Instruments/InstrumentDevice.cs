using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Audio.Midi.Input;
using Audio.Synths;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;
using Veldetro.Core.Users.Instruments;
using Veldetro.Midi.Recording;
using Veldetro.Midi.Synth;

namespace Audio.Instruments
{
    /// <summary>
    /// A connected MIDI instrument: the user's instrument it is known as, and the synth it sounds through.
    /// </summary>
    public class InstrumentDevice : LogicBase, IItemizable
    {
        private readonly AudioVideoManager _audioVideo;

        public InstrumentDevice(AudioVideoManager audioVideo, UnityMidiInputDevice midiInputDevice) : base(audioVideo.Context)
        {
            _audioVideo = audioVideo;
            MidiInputDevice = midiInputDevice;
            Instrument = new UserInstrument
            {
                Context = Context,
                DeviceKey = midiInputDevice.DeviceKey,
                DisplayName = midiInputDevice.DeviceName,
                Category = DeviceCategory.Midi,
                InstrumentCategory = InstrumentCategory.Piano,
                Flags = UserInstrumentFlags.IsConnected,
                Volume = 100,
            };
            midiInputDevice.UserInstrument = Instrument;
            midiInputDevice.MidiEventForeground += OnMidiEvent;
        }

        /// <summary>Runs from a key played until its sound reaches the speakers (the speaker logs how long it took).</summary>
        public static Stopwatch MidiTimer { get; } = new();

        public UserInstrument Instrument { get; }

        public UnityMidiInputDevice MidiInputDevice { get; }

        public IMidiSynthDevice Synth { get; private set; }

        public string ItemId => MidiInputDevice.DeviceKey;

        /// <summary>The synthesizer the user's registered instrument plays through (null: none chosen yet).</summary>
        public InstrumentSynthesizer RegisteredSynth =>
            _audioVideo.Tune.Me.SynthDefCache.PublicSynthesizers?.FirstOrDefault(s => s.Id == Instrument.SynthesizerId);

        /// <summary>
        /// Registers the instrument as the current user's (on this installation): it takes the volume and synth the server
        /// keeps for it. It stays unregistered without a user, or when that fails.
        /// </summary>
        public async UniTask Register()
        {
            Instrument.Id = null;
            if (_audioVideo.Tune.Me.CurrentUser == null)
                return; // registered once there is a user (when the identity changes)
            try
            {
                var registration = new InstrumentRegistration
                {
                    Context = Context, Name = MidiInputDevice.DeviceName, DeviceCategory = Instrument.Category,
                    InstrumentCategory = Instrument.InstrumentCategory, Flags = Instrument.Flags,
                };
                var registered = (await ZContexts.BeginRequest<InstrumentMutation>(Context)
                    .RegisterInstruments(_audioVideo.Prefs.Install, new List<InstrumentRegistration> { registration }).Execute()).Single();
                Instrument.Id = registered.Id;
                Instrument.Volume = registered.Volume;
                Instrument.SynthesizerId = registered.SynthesizerId;
            }
            catch (Exception ex)
            {
                ZContexts.Warning(Log, ex, "[INSTRUMENT] {device} not registered", this);
            }
        }

        /// <summary>
        /// Plays the instrument through another synthesizer (its category's default when none is given); a registered
        /// instrument keeps the one chosen.
        /// </summary>
        public async UniTask ChangeSynth(InstrumentSynthesizer synth)
        {
            if (synth != null && Instrument.Id != null && synth.Id != Instrument.SynthesizerId)
                ZContexts.BeginRequest<SynthMutation>(Context).SetUserInstrumentSynth(Instrument.Id, synth.Id).Execute().Forget();
            synth ??= _audioVideo.Tune.Me.SynthDefCache.DefaultForInstrumentCategory(Instrument.InstrumentCategory);
            Instrument.Synthesizer = synth;
            Instrument.SynthesizerId = synth.Id;
            var old = Synth;
            Synth = null;
            old?.Dispose();
            Synth = await Synthesizer.CreateSynth(_audioVideo.Tune, Instrument.DisplayName, synth, Instrument.Gain);
        }

        private void OnMidiEvent(object sender, IMidiEvent e)
        {
            if (Synth == null || !_audioVideo.Prefs.AudioFlags.HasFlag(AudioPrefFlag.LoopbackInstruments))
                return;
            switch (e.ToMidiEvent(Context))
            {
                case NoteOnEvent on:
                    MidiTimer.Restart();
                    Synth.PressNote(on.NoteNumber, 0, on.Velocity);
                    break;
                case NoteOffEvent off:
                    Synth.ReleaseNote(off.NoteNumber);
                    break;
            }
        }

        public override void Dispose()
        {
            MidiInputDevice.MidiEventForeground -= OnMidiEvent;
            Synth?.Dispose();
            Synth = null;
            base.Dispose();
        }

        public override string ToString() => $"<InstrumentDevice {MidiInputDevice.DeviceKey} synth={Synth?.SynthId} />";
    }
}
