/*
 * Converts MusicXML metronome marks into a tempo pair of beats per minute and quarter notes per
 * beat. GetTempo is the only public entry point. An explicit per-minute value is parsed and paired
 * with the summed beat-unit length. A note-equals-note mark goes through BuildSegments and
 * SplitLhsRhs to rescale the previous tempo, with QuartersFromMetronomeNote giving each note's
 * tuplet-adjusted length. Otherwise the previous tempo passed in is returned unchanged.
 */
using System;
using System.Collections.Generic;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Xml.MusicXml.Generated;

namespace Veldetro.Core.Xml
{
	using Veldetro.Core.Sounds.Notes;
	using Veldetro.Core.Xml.MusicXml.Generated;

	/// <summary>Maps MusicXML metronome + metronome-note data to quarter notes and BPM.</summary>
	public static class MetronomeMath
	{
		static double QuartersFromMetronomeNote(MetronomeNote n)
		{
			var dotCount      = n.MetronomeDot?.Count ?? 0;
			var primaryQuarters = BeatFragments.GetQuarterNoteCount(
				BeatFragments.FromString(n.MetronomeType.Value),
				dotCount);
			var multiplier = 1.0;
			if (n.MetronomeTuplet != null) {
				var actual = (int)n.MetronomeTuplet.ActualNotes.Value;
				var normal = n.MetronomeTuplet.NormalNotes.Value;
				var normalStr = n.MetronomeTuplet.NormalType?.Value ?? n.MetronomeType.Value;
				var normalDots = n.MetronomeTuplet.NormalDot?.Count ?? 0;
				var normalQuarters = BeatFragments.GetQuarterNoteCount(BeatFragments.FromString(normalStr), normalDots);
				var primaryDots      = n.MetronomeDot?.Count ?? 0;
				var primaryFragment = BeatFragments.FromString(n.MetronomeType.Value);
				var primaryRaw = BeatFragments.GetQuarterNoteCount(primaryFragment, primaryDots);
				// Because primaryRaw equals primaryQuarters, the note's length reduces to normal
				// times normalQuarters divided by actual. With actual 3, normal 2 and the same
				// normal type, the multiplier is 2/3.
				multiplier = ((int)normal * normalQuarters) / (actual * primaryRaw);
			}

			return primaryQuarters * multiplier;
		}

		static List<double> BuildSegments(IReadOnlyList<MetronomeNote> notes)
		{
			var segments = new List<double>();
			var sum      = 0.0;
			var inTie    = false;

			// Notes from a tie start through its stop sum into one segment; each untied note forms
			// its own segment.
			for (var i = 0; i < notes.Count; i++) {
				var n  = notes[i];
				var                q   = QuartersFromMetronomeNote(n);
				sum += q;
				var tied = n.MetronomeTied?.Type?.ToLowerInvariant();
				if (tied == "start") {
					inTie = true;
					continue;
				}

				if (tied == "stop") {
					segments.Add(sum);
					sum   = 0;
					inTie = false;
					continue;
				}

				if (!inTie) {
					segments.Add(sum);
					sum = 0;
				}
			}

			// A tie still open after the last note keeps its accumulated length as a final
			// segment.
			if (sum > 0) {
				segments.Add(sum);
			}

			return segments;
		}

		/// <summary>
		/// Splits segment durations (quarter notes) on either side of the *metronome* equality —
		/// e.g. six eighths = (3+3): the middle split between segments is the <c>=</c> sign.
		/// </summary>
		static (double lhs, double rhs) SplitLhsRhs(List<double> segments)
		{
			if (segments.Count == 0) {
				return (0, 0);
			}

			if (segments.Count == 1) {
				return (segments[0], 1);
			}

			if (segments.Count == 2) {
				return (segments[0], segments[1]);
			}

			if (segments.Count == 3) {
				return (segments[0] + segments[1], segments[2]);
			}

			// From four segments on: first n/2 = LHS, the rest = RHS
			var n    = segments.Count / 2;
			var lhs = 0.0;
			var rhs = 0.0;
			for (var i = 0; i < n; i++) {
				lhs += segments[i];
			}

			for (var i = n; i < segments.Count; i++) {
				rhs += segments[i];
			}

			if (rhs == 0) {
				rhs = 1.0;
			}

			return (lhs, rhs);
		}

		static double BeatUnitToQuarters(Metronome m)
		{
			var dotCount = m.BeatUnitDot?.Count ?? 0;
			var q = BeatFragments.GetQuarterNoteCount(
				BeatFragments.FromString(m.BeatUnit.Value),
				dotCount);
			// Tied beat units lengthen the beat, so their lengths add to the base unit.
			foreach (var bt in m.BeatUnitTied)
			{
				q += BeatFragments.GetQuarterNoteCount(BeatFragments.FromString(bt.BeatUnit.Value), bt.BeatUnitDot!.Count);
			}

			return q;
		}

		/// <summary>Resolved bpm and quarter-note length for a metronome change.</summary>
		public static (double bpm, double quartersPerBeat) GetTempo(this Metronome m, double lastBpm,
			double lastQuartersPerBeat)
		{
			if (m.PerMinute != null && !string.IsNullOrWhiteSpace(m.PerMinute.Value)) {
				// Invariant culture makes a value like 72.5 parse the same under any locale.
				var bpm = double.Parse(m.PerMinute.Value, System.Globalization.CultureInfo.InvariantCulture);
				var q   = BeatUnitToQuarters(m);
				return (bpm, q);
			}

			if (m.MetronomeNote.Count > 0 && string.Equals(m.MetronomeRelation?.Value, "equals", StringComparison.OrdinalIgnoreCase)) {
				var (lhs, rhs) = SplitLhsRhs(BuildSegments(m.MetronomeNote));
				if (lhs > 0) {
					// The quarter-note rate stays constant: at 120 bpm with 1 quarter per beat and
					// lhs 1.5, the new bpm is 80, and rhs becomes the new beat length.
					var bpm = (lastBpm * lastQuartersPerBeat) / lhs;
					return (bpm, rhs);
				}
			}

			return (lastBpm, lastQuartersPerBeat);
		}
	}
}
