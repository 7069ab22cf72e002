using System;

namespace Veldetro.Core.Songs.Scores
{
    [Flags]
    public enum NoteFlag : ulong
    {
        None = 0,
        Rest = 1 << 0,
        /// <summary>Sounds with the previous note (a MusicXML &lt;chord/&gt;).</summary>
        Chord = 1 << 1,
        StemDown = 1 << 2,
        /// <summary>A grace note that takes its time from the next note.</summary>
        Appoggiatura = 1 << 3,
        /// <summary>A slashed grace note, played as quickly as possible.</summary>
        Acciacatura = 1 << 4,
        /// <summary>The end of a tie: it continues the previous note and is not played again.</summary>
        TiedToPriorNote = 1 << 5,
        Cue = 1 << 6,
        Hidden = 1 << 7,
    }
}
