using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>
    /// A key: its tonic and mode. <see cref="Numeric"/> packs both into one number (never 0, which stands for "no key").
    /// </summary>
    public class KeySignature : IEquatable<KeySignature>
    {
        private const int ModeShift = 6;

        public KeySignature(NoteProperName tonic, SongKeyMode mode = SongKeyMode.Major)
        {
            Tonic = tonic;
            Mode = mode;
        }

        public KeySignature(ushort numeric)
            : this((NoteProperName) ((numeric & ((1 << ModeShift) - 1)) - 1), (SongKeyMode) (numeric >> ModeShift))
        {
            if (numeric == 0) throw new ArgumentException("0 is no key signature", nameof(numeric));
        }

        /// <summary>Reads "C", "F# minor", "b b major" (B flat major), "Eb Dorian".</summary>
        public KeySignature(string text)
        {
            var words = (text ?? "").Split(new[] { ' ', '\t', '-' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!words.Any()) throw new ArgumentException("No key in '" + text + "'");
            var name = words[0];
            var i = 1;
            while (i < words.Count && words[i].ToLowerInvariant() is "#" or "b" or "x" or "sharp" or "flat" or "\u266F" or "\u266D")
                name += words[i++];
            Tonic = NoteProperNames.Parse(name).note;
            Mode = i < words.Count && Enum.TryParse<SongKeyMode>(words[i], true, out var mode) ? mode : SongKeyMode.Major;
        }

        public NoteProperName Tonic { get; }

        public SongKeyMode Mode { get; }

        public ushort Numeric => (ushort) (((int) Mode << ModeShift) | ((int) Tonic + 1));

        /// <summary>Sharps (positive) or flats (negative) in the key signature.</summary>
        public int Fifths => CircleOfFifths.GetFifths(Tonic, Mode);

        private MusicScale _scale;

        /// <summary>The seven notes of the key, from the tonic.</summary>
        public MusicScale Scale => _scale ??= new MusicScale(this);

        /// <summary>The notes the key signature alters, in written order.</summary>
        public List<NoteProperName> GetAccidentals() => CircleOfFifths.GetAccidentals(Fifths);

        /// <summary>Whether both are written with the same key signature (same sharps or flats, any mode).</summary>
        public bool IsSameKey(KeySignature other) => other != null && other.Fifths == Fifths;

        public string GetShortName(string separator = "") => Tonic.ToNoteString() + separator + Mode.ToString().ToLowerInvariant();

        public bool Equals(KeySignature other) => other is not null && other.Numeric == Numeric;

        public override bool Equals(object obj) => obj is KeySignature k && Equals(k);

        public override int GetHashCode() => Numeric;

        public override string ToString() => GetShortName(" ");
    }
}
