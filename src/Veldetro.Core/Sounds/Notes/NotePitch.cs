using System;
using IZ.Core.Contexts;
using IZ.Core.Data;

namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>
    /// A sounding pitch: a pitch class in an octave (scientific numbering, so middle C is C4).
    /// Its semitone number is the MIDI note number (C4 = 60, A4 = 69).
    /// </summary>
    public class NotePitch : TransientObject, IComparable<NotePitch>, IEquatable<NotePitch>
    {
        public NotePitch() { }

        public NotePitch(IZContext context, NoteName noteName, ushort octaveNum) : base(context)
        {
            NoteName = noteName;
            OctaveNum = octaveNum;
        }

        public NoteName NoteName { get; set; }

        public ushort OctaveNum { get; set; }

        public short ToSemitoneNumber() => (short) ((OctaveNum + 1) * NoteNames.Count + (int) NoteName);

        /// <summary>Semitones from <paramref name="other"/> up to this pitch (negative when this one is lower).</summary>
        public int GetSemitoneDistanceFrom(NotePitch other) => ToSemitoneNumber() - other.ToSemitoneNumber();

        public NotePitch AddSemitones(int semitones) => FromSemitoneNumber(Context, ToSemitoneNumber() + semitones);

        public static NotePitch FromSemitoneNumber(IZContext context, int semitoneNumber)
        {
            if (semitoneNumber < NoteNames.Count) throw new ArgumentOutOfRangeException(nameof(semitoneNumber), $"{semitoneNumber} is below C0");
            return new NotePitch(context, NoteNames.FromSemitones(semitoneNumber), (ushort) (semitoneNumber / NoteNames.Count - 1));
        }

        public static NotePitch FromSemitoneNumber(int semitoneNumber) => FromSemitoneNumber(null, semitoneNumber);

        public static NotePitch FromNoteName(NoteName noteName, ushort octaveNum) => new(null, noteName, octaveNum);

        /// <summary>The pitch written as a letter with an alteration in an octave (the octave belongs to the letter, so B#3 is C4).</summary>
        public static NotePitch FromNoteProperName(NoteProperName name, int octave) =>
            FromSemitoneNumber((octave + 1) * NoteNames.Count + (int) NoteLetters.ToNoteName(name.ToNoteLetter()) + name.GetAlter());

        public int CompareTo(NotePitch other) => other is null ? 1 : ToSemitoneNumber().CompareTo(other.ToSemitoneNumber());

        public bool Equals(NotePitch other) => other is not null && ToSemitoneNumber() == other.ToSemitoneNumber();

        public override bool Equals(object obj) => obj is NotePitch p && Equals(p);

        public override int GetHashCode() => ToSemitoneNumber();

        public override string ToString() => $"{NoteNames.ToNoteString(NoteName)}{OctaveNum}";
    }
}
