using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using UnityEngine.Events;
using Veldetro.Core.Recording;
using Veldetro.Core.Users.Instruments;

namespace Audio.Instruments
{
    /// <summary>
    /// The instruments the user can play: one per connected MIDI input, each with its synth, and the one chosen to play.
    /// </summary>
    public class InstrumentManager : LogicBase
    {
        private readonly AudioVideoManager _audioVideo;
        private readonly List<InstrumentDevice> _devices = new();
        private InstrumentDevice _current;

        public InstrumentManager(AudioVideoManager audioVideo) : base(audioVideo.Context)
        {
            _audioVideo = audioVideo;
            _audioVideo.Tune.Me.OnUserIdentityChanged += OnUserIdentityChanged;
        }

        public UnityEvent<InstrumentDevice> OnDeviceReady { get; } = new();

        public UnityEvent<InstrumentDevice> OnDeviceDisconnected { get; } = new();

        public UnityEvent<InstrumentDevice> OnDeviceVolumeChanged { get; } = new();

        public List<InstrumentDevice> ConnectedDevices =>
            _devices.Where(d => d.MidiInputDevice.DeviceState != DeviceState.Disconnected).ToList();

        public List<InstrumentDevice> ConnectedMidiDevices =>
            ConnectedDevices.Where(d => d.Instrument.Category == DeviceCategory.Midi).ToList();

        /// <summary>The instrument the user plays on (remembered in the prefs).</summary>
        public InstrumentDevice CurrentInstrument
        {
            get => _current;
            set
            {
                if (_current != null && _current.MidiInputDevice.DeviceState == DeviceState.Selected)
                    _current.MidiInputDevice.DeviceState = DeviceState.Connected;
                _current = value;
                if (value != null)
                    value.MidiInputDevice.DeviceState = DeviceState.Selected;
                _audioVideo.Prefs.CurrentInstrument = value?.MidiInputDevice.DeviceKey;
            }
        }

        /// <summary>
        /// Brings the instruments up to date with the connected MIDI inputs: an instrument for each new one (playing
        /// through its synth; the one last chosen is chosen again), none for those gone. Raises the device events when
        /// <paramref name="notify"/>.
        /// </summary>
        public async UniTask Refresh(bool notify)
        {
            var inputs = _audioVideo.Midi.Devices;
            foreach (var gone in _devices.Where(d => !inputs.Contains(d.MidiInputDevice)).ToList())
            {
                _devices.Remove(gone);
                if (_current == gone)
                    _current = null;
                gone.Dispose();
                if (notify)
                    OnDeviceDisconnected.Invoke(gone);
            }

            foreach (var input in inputs.Where(i => _devices.All(d => d.MidiInputDevice != i)).ToList())
            {
                var device = new InstrumentDevice(_audioVideo, input);
                _devices.Add(device);
                if (_current == null && input.DeviceKey == _audioVideo.Prefs.CurrentInstrument)
                    CurrentInstrument = device;
                try
                {
                    await device.Register();
                    await device.ChangeSynth(device.RegisteredSynth);
                }
                catch (Exception ex)
                {
                    ZContexts.Error(Log, ex, "[INSTRUMENT] {device} plays without a synth", device);
                }

                ZContexts.Information(Log, "[INSTRUMENT] ready: {device}", device);
                if (notify)
                    OnDeviceReady.Invoke(device);
            }
        }

        /// <summary>The instruments become the new user's (with the volume and synth kept for them).</summary>
        private void OnUserIdentityChanged(object sender, IZIdentity identity) => RegisterAll().Forget();

        private async UniTask RegisterAll()
        {
            foreach (var device in _devices.ToList())
            {
                await device.Register();
                await device.ChangeSynth(device.RegisteredSynth);
                OnDeviceVolumeChanged.Invoke(device);
            }
        }

        /// <summary>Sets an instrument's volume (percent), and its synth's; a registered instrument keeps it.</summary>
        public UniTask UpdateVolume(UserInstrument instrument, short volume)
        {
            instrument.Volume = volume;
            if (instrument.Id != null)
                ZContexts.BeginRequest<InstrumentMutation>(Context).SetInstrumentVolume(instrument.Id, volume).Execute().Forget();
            var device = _devices.FirstOrDefault(d => d.Instrument == instrument);
            if (device == null)
                return UniTask.CompletedTask;
            if (device.Synth != null)
                device.Synth.Gain = instrument.Gain;
            OnDeviceVolumeChanged.Invoke(device);
            return UniTask.CompletedTask;
        }

        /// <summary>Forgets the chosen instrument (e.g. when the user logs out).</summary>
        public void Reset()
        {
            CurrentInstrument = null;
        }

        public override void Dispose()
        {
            _audioVideo.Tune.Me.OnUserIdentityChanged -= OnUserIdentityChanged;
            foreach (var device in _devices)
                device.Dispose();
            _devices.Clear();
            base.Dispose();
        }
    }
}
