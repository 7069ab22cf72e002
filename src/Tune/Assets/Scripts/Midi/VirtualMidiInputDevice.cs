/*
 * Recording input device driven by an on-screen keyboard. While it is listening, key presses and
 * releases from the UI become MIDI note-on and note-off messages raised on the foreground event.
 * It reports fixed names, an empty key, the piano category and a selected state, and it has no
 * user instrument.
 */
using System;
using Cysharp.Threading.Tasks;
using IZ.Core;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Observability;
using IZ.Core.Utils;
using Melanchall.DryWetMidi.Common;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Users.Instruments;


namespace Veldetro.Midi.Recording
{
	using System.ComponentModel.DataAnnotations;
	using IZ.Core.Contexts;
	using IZ.Core.Exceptions;
	using IZ.Core.Json;

	public class VirtualMidiInputDevice : IZ.Core.Data.TransientObject, IRecordingInputDevice
	{
		public IVirtualMidiUI       UI { get; }
		public event EventHandler<IMidiEvent> MidiEventForeground;
		public event EventHandler<IMidiEvent> MidiEventBackground;

		public string UserInstrumentId => null;

		public UserInstrument UserInstrument => null;

		bool IsListeningForEvents { get; set; }
		/// <summary>
		/// Yields before and after raising the event, so handlers run after the UI callback has
		/// returned rather than inside it.
		/// </summary>
		protected virtual async ZTask DispatchMidiEvent(IMidiEvent midiEvent)
		{
			await ZTask.Yield();
			MidiEventForeground?.Invoke(this, midiEvent);
			await ZTask.Yield();
		}
		void OnNotePressed(object sender, NotePitch notePitch)
		{
			// Uses the pitch's semitone number with fixed arguments 0 and 100. The task is fired
			// and forgotten, so the UI callback does not wait for handlers.
			DispatchMidiEvent(MidiMessage.ForNoteOn(notePitch.ToSemitoneNumber(), 0, 100)).Forget();
		}
		void OnNoteReleased(object sender, NotePitch notePitch)
		{
			DispatchMidiEvent(MidiMessage.ForNoteOff(notePitch.ToSemitoneNumber(), 0)).Forget();
		}
		public void StartEventsListening()
		{
			// This guard keeps the handlers from being subscribed twice. Stopping needs no guard,
			// because removing a handler that is not subscribed does nothing.
			if (IsListeningForEvents){
				return;
			}
			IsListeningForEvents = true;
			UI.OnNotePressed += OnNotePressed;
			UI.OnNoteReleased += OnNoteReleased;
		}
		public void StopEventsListening()
		{
			IsListeningForEvents = false;
			UI.OnNotePressed -= OnNotePressed;
			UI.OnNoteReleased -= OnNoteReleased;
		}

		public string DisplayName => "Virtual Device";
		public string DeviceName => "Virtual Device";
		public string DeviceKey => "";
		public Veldetro.Core.Recording.DeviceState DeviceState => Veldetro.Core.Recording.DeviceState.Selected;
		public Veldetro.Core.Songs.InstrumentCategory InstrumentCategory => Veldetro.Core.Songs.InstrumentCategory.Piano;

		/// <summary>
		/// Passes null to the TransientObject base, so the base gets no context.
		/// </summary>
		protected VirtualMidiInputDevice(IVirtualMidiUI ui) : base(null)
		{
			UI = ui;
		}
	}
}
