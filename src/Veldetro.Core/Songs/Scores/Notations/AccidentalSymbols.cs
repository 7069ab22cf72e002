using System;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Scores.Notations
{
    public static class AccidentalSymbols
    {
        /// <summary>Reads a MusicXML accidental value ("sharp", "flat-flat", "quarter-sharp"...); unknown values are <see cref="AccidentalSymbol.Other"/>.</summary>
        public static AccidentalSymbol ParseString(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return AccidentalSymbol.None;
            return Enum.TryParse<AccidentalSymbol>(value.Replace("-", "").Trim(), true, out var symbol) ? symbol : AccidentalSymbol.Other;
        }

        /// <summary>Semitones the accidental raises (positive) or lowers (negative) a letter; a natural is 0.</summary>
        public static double ToSemitones(AccidentalSymbol symbol) => symbol switch
        {
            AccidentalSymbol.Sharp or AccidentalSymbol.NaturalSharp => 1,
            AccidentalSymbol.Flat or AccidentalSymbol.NaturalFlat => -1,
            AccidentalSymbol.DoubleSharp or AccidentalSymbol.SharpSharp => 2,
            AccidentalSymbol.FlatFlat => -2,
            AccidentalSymbol.TripleSharp => 3,
            AccidentalSymbol.TripleFlat => -3,
            AccidentalSymbol.QuarterSharp => 0.5,
            AccidentalSymbol.QuarterFlat => -0.5,
            AccidentalSymbol.ThreeQuartersSharp => 1.5,
            AccidentalSymbol.ThreeQuartersFlat => -1.5,
            _ => 0,
        };

        /// <summary>The accidental that writes an alteration of a letter (none for 0: a natural is only written where needed).</summary>
        public static AccidentalSymbol FromSemitones(int semitones) => semitones switch
        {
            -3 => AccidentalSymbol.TripleFlat,
            -2 => AccidentalSymbol.FlatFlat,
            -1 => AccidentalSymbol.Flat,
            0 => AccidentalSymbol.None,
            1 => AccidentalSymbol.Sharp,
            2 => AccidentalSymbol.DoubleSharp,
            3 => AccidentalSymbol.TripleSharp,
            _ => AccidentalSymbol.Other,
        };

        /// <summary>The accidental a key signature writes for one of its notes.</summary>
        public static AccidentalSymbol ToAccidental(this NoteProperName name) => FromSemitones(name.GetAlter());

        /// <summary>
        /// The mode a non-traditional key (written as steps with accidentals) is read in. Such a key names no mode,
        /// so it reads as major whatever its accidentals.
        /// </summary>
        public static SongKeyMode ToSongKeyMode(AccidentalSymbol symbol) => SongKeyMode.Major;
    }
}
