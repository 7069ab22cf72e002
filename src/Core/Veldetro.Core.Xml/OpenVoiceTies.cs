/*
 * Tracks open ties per voice, keyed by semitone number, so a later note can find the note that
 * opened its tie. OpenTies sends each note to its voice's OpenVoiceTies, creating that tracker on
 * first use. Open records a note and Close removes it and returns it. Finish drops ties from
 * earlier beats that a mark does not continue, and FinishAll clears every voice.
 */
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Xml
{
	using System;
	using Veldetro.Core.Songs.Scores;

	public class OpenVoiceTie
	{
		public Note Note { get; }
		public OpenVoiceTie(Note note) => Note = note;
	}

	public class OpenVoiceTies
	{
		public Dictionary<int, OpenVoiceTie> Ties { get; } = new();

		public void Open(Note note)
		{
			// A note with no pitch is keyed as -1, so pitchless notes in a voice share one slot,
			// and opening at a taken key replaces the earlier note.
			short st = note.Pitch?.ToSemitoneNumber() ?? -1;
			Ties[st] = new OpenVoiceTie(note);
		}

		Note Close(int st)
		{
			// Returns the note that opened the tie, or null when nothing was open at that key.
			return Ties.Remove(st, out var tie) ? tie.Note : null;
		}

		public Note Close(Note note)
		{
			return Close(note.Pitch?.ToSemitoneNumber() ?? -1);
		}

		public void Finish(Mark mark)
		{
			var continueSemitones = mark.Notes
				.Select(n => n.Pitch?.ToSemitoneNumber() ?? -1)
				.ToList();

			// Keys are copied with ToList before any are closed, because removing entries while
			// enumerating the dictionary would throw.
			foreach (var st in Ties.Keys
						 .Where(st => Ties[st].Note.BeatNumber < mark.BeatNumber)
						 .Where(st => !continueSemitones.Contains((short)st))
						 .ToList())
				Close(st);
		}

		public void FinishAll()
		{
			foreach (var st in Ties.Keys.ToList())
				Close(st);
		}
	}

	public class OpenTies
	{
		public readonly Dictionary<ushort, OpenVoiceTies> Voices = new();

		public void Open(Note note)
		{
			if (!Voices.ContainsKey(note.Voice))
				Voices[note.Voice] = new OpenVoiceTies();
			Voices[note.Voice].Open(note);
		}

		public Note Close(Note note)
		{
			if (!Voices.TryGetValue(note.Voice, out var vt))
				return null;
			return vt.Close(note);
		}

		public void Finish(Mark mark)
		{
			// Only voices present in the mark are checked, and a new voice gets an empty tracker;
			// ties in voices absent from the mark stay open until FinishAll.
			foreach (var v in mark.Notes.Select(n => n.Voice).Distinct().ToList())
				if (Voices.ContainsKey(v))
					Voices[v].Finish(mark);
				else
					Voices[v] = new OpenVoiceTies();
		}

		public void FinishAll()
		{
			foreach (var v in Voices.Values)
				v.FinishAll();
		}
	}
}
