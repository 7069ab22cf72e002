/*
 * Shows the keys held on the instruments that are connected when the view appears, and names the
 * chord they make. Becoming visible subscribes to each device's foreground MIDI events, and
 * becoming hidden unsubscribes and forgets the held keys. Each note on or note off event updates
 * the set of held note numbers and redraws both labels. FindChordName then matches the held note
 * names against each chord quality's intervals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Audio.Instruments;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Skills.Chords;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Midi.Recording;
using UnityEngine.UIElements;

namespace Pages.CreateMusic
{
    /// <summary>
    /// The piano chord finder ("create#piano-chord-finder"): while shown, names the keys held on the connected instruments
    /// and the chord they make.
    /// </summary>
    public class PianoChordFinderController : TuneUiController
    {
        private readonly Label _chordLbl;
        private readonly Label _notesLbl;
        /// <summary>
        /// A sorted set keeps the held notes in ascending order, so the lowest note comes first and
        /// is tried first as a root.
        /// </summary>
        private readonly SortedSet<int> _held = new();
        private readonly List<InstrumentDevice> _devices = new();

        public PianoChordFinderController(IZContext context, VisualElement root) : base(context, root)
        {
            _chordLbl = Q<Label>("chordLbl");
            _notesLbl = Q<Label>("notesLbl");
        }

        protected override void OnBecameVisible()
        {
            // Clears any earlier subscriptions first, so showing the view again never subscribes
            // twice. Devices connected later are not heard until the view is shown again.
            StopListening();
            _devices.AddRange(Tune.AudioVideo.Instruments.ConnectedDevices);
            foreach (var device in _devices)
                device.MidiInputDevice.MidiEventForeground += OnMidiEvent;
            base.OnBecameVisible();
        }

        protected override void OnBecameHidden()
        {
            StopListening();
            base.OnBecameHidden();
        }

        private void StopListening()
        {
            foreach (var device in _devices)
                device.MidiInputDevice.MidiEventForeground -= OnMidiEvent;
            _devices.Clear();
            _held.Clear();
        }

        private void OnMidiEvent(object sender, IMidiEvent e)
        {
            switch (e.ToMidiEvent(Context))
            {
                case NoteOnEvent on:
                    _held.Add(on.NoteNumber);
                    break;
                case NoteOffEvent off:
                    _held.Remove(off.NoteNumber);
                    break;
                default:
                    // Other events leave the held notes unchanged, so no redraw is needed.
                    return;
            }
            RenderData();
        }

        public override void RenderData()
        {
            var pitches = _held.Select(n => NotePitch.FromSemitoneNumber(Context, n)).ToList();
            _notesLbl.text = string.Join(" ", pitches);
            // Distinct keeps the first occurrence of each name, so the lowest held note stays
            // first. The chord label is empty when no chord matches.
            _chordLbl.text = FindChordName(pitches.Select(p => p.NoteName).Distinct().ToList()) ?? "";
        }

        /// <summary>The chord (root and quality) whose notes are exactly these note names, with the lowest note as a root first.</summary>
        public static string FindChordName(List<NoteName> names)
        {
            // A single note name or none is never named as a chord.
            if (names.Count < 2) return null;
            foreach (var root in names)
            {
                // Each name becomes its distance above the root, wrapped into one octave. With
                // names numbered 0, 4 and 7 out of 12 and root 4, this gives {8, 0, 3}.
                var intervals = names.Select(n => ((int)n - (int)root + NoteNames.Count) % NoteNames.Count).ToHashSet();
                foreach (var quality in Enum.GetValues<ChordQuality>().Where(q => q != ChordQuality.None))
                {
                    // Only the first interval list of a quality is used, and its semitones are
                    // folded into one octave so that they compare with the wrapped distances.
                    var semitones = ChordQualities.ToMusicIntervals(quality).FirstOrDefault()?.Semitones.Select(s => s % NoteNames.Count).ToHashSet();
                    if (semitones != null && semitones.SetEquals(intervals))
                        return NoteNames.ToNoteString(root) + quality.ToSymbol();
                }
            }
            // Reached when no root and quality give exactly the same set of notes.
            return null;
        }
    }
}
