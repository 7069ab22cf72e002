/*
 * Extension tests on a NoteFlag set: a grace note has either grace bit set; rest and tie
 * continuation are single-bit checks.
 */
namespace Veldetro.Core.Songs.Scores
{
    public static class NoteFlags
    {
        public static bool IsGraceNote(this NoteFlag flags) => (flags & (NoteFlag.Appoggiatura | NoteFlag.Acciacatura)) != 0;

        public static bool IsTiedToPriorNote(this NoteFlag flags) => flags.HasFlag(NoteFlag.TiedToPriorNote);

        public static bool IsRest(this NoteFlag flags) => flags.HasFlag(NoteFlag.Rest);
    }
}
