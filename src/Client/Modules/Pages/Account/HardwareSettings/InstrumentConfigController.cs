/*
 * Drives the popup panel for configuring one instrument device. It shows the name, volume and
 * chosen synth, sends volume changes to the instrument service, and swaps the synth when the
 * picker reports a new choice. A volume meter is fed with PCM data from the instrument's current
 * synth. The PCM listener therefore has to move from the old synth to the new one on every swap.
 * The close button calls the list controller's CloseConfig, which disposes this controller.
 * Dispose then drops the button and PCM subscriptions and disposes the volume widgets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Components.Synths;
using Components.Volume;
using Cysharp.Threading.Tasks;
using IZ.Core.Utils;
using Lib.Behaviours;
using Veldetro.Core.Synths;
using UnityEngine.UIElements;

#pragma warning disable CS0618

namespace Pages.Account.HardwareSettings.Instruments
{
	public class InstrumentConfigController : TuneUiController
	{
		private readonly InstrumentListController _controller;
		private readonly Audio.Instruments.InstrumentDevice _instrument;

		private readonly Label _nameLabel;
		private readonly Label _volLbl;
		private readonly Button _closeBtn;
		private readonly VolumeControl _volumeControl;
		private readonly VolumeMeter _volumeMeter;
		private readonly SynthPickerController _synthPickerController;

		private Audio.Midi.Input.UnityMidiInputDevice Device => _instrument.MidiInputDevice;
		/// <summary>
		/// Reads the MIDI device state as a title-cased string, or "Disconnected" when the
		/// instrument has no MIDI input device.
		/// </summary>
		private string DeviceState => Device?.DeviceState.ToString().ToProperTitle() ?? "Disconnected";

		private List<InstrumentSynthesizer> _synthOptions = new List<InstrumentSynthesizer>();

		public InstrumentConfigController(InstrumentListController controller, VisualElement root, Audio.Instruments.InstrumentDevice instrument)
			: base(controller.Context, root)
		{
			_controller = controller;
			_instrument = instrument;

			_nameLabel = root.Q<Label>("name");
			_volLbl = root.Q<Label>("volumeLbl");
			_closeBtn = root.Q<Button>("closeBtn");

			_volumeControl = new VolumeControl(Context, this.Q("volumeControl"));
			_volumeControl.OnVolumeChanged.AddListener(OnVolumeChanged);

			_volumeMeter = new VolumeMeter(Context, this.Q("volumeMeter"), true);
			_volumeMeter.VolumeFactor = 2f;

			_synthPickerController = new SynthPickerController(Context, this.Q("synthPicker"));
			_synthPickerController.OnSynthChanged.AddListener(OnSynthChanged);

			// With no synth yet, nothing feeds the meter until the picker sets one.
			_instrument.Synth?.OnPcmDataReceived.AddListener(OnPcmData);
			_closeBtn.clicked += _controller.CloseConfig;
		}

		private void OnPcmData(float[] data) { _volumeMeter.UpdateVolume(data); }
		/// <summary>
		/// The update runs without being awaited, so slider events are not held back while it
		/// completes.
		/// </summary>
		private void OnVolumeChanged (short value) { Tune.AudioVideo.Instruments.UpdateVolume(_instrument.Instrument, value).Forget(); }
		private void OnSynthChanged (InstrumentSynthesizer synth) { OnSynthChangedAsync(synth).Forget(); }
		private async UniTask OnSynthChangedAsync (InstrumentSynthesizer synth)
		{
			// Detach before awaiting the change, so the outgoing synth stops feeding the meter.
			// Then reattach to whichever synth is set afterwards; either may be null.
			_instrument.Synth?.OnPcmDataReceived.RemoveListener(OnPcmData);
			await _instrument.ChangeSynth(synth);
			_instrument.Synth?.OnPcmDataReceived.AddListener(OnPcmData);
		}

		public override void RenderData ()
		{
			base.RenderData();
			
			_nameLabel.text = _instrument.Instrument.DisplayName;
			_volumeControl.Volume = _instrument.Instrument.Volume;
			
			// Render current synth from config or provide a default
			var synth = _instrument.Instrument.Synthesizer ?? Tune.Me.SynthDefCache.DefaultForInstrumentCategory(_instrument.Instrument.InstrumentCategory);
			// Falls back to the category default when no synth is saved, so the picker never
			// starts empty.
			_synthPickerController.SetCurrentSynth(synth);
		}

		public override void Dispose ()
		{
			// The list controller outlives this one, so its close handler must be removed here or
			// a disposed controller would stay hooked to the button.
			_closeBtn.clicked -= _controller.CloseConfig;
			_instrument.Synth?.OnPcmDataReceived.RemoveListener(OnPcmData);
			_volumeControl.Dispose();
			_volumeMeter.Dispose();
			base.Dispose();
		}
	}
}
