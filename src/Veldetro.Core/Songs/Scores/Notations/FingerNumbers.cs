namespace Veldetro.Core.Songs.Scores.Notations
{
    public static class FingerNumbers
    {
        /// <summary>The written finger number (1..5), or null when none.</summary>
        public static int? ToFingerInt(FingerNumber finger) => finger == FingerNumber.None ? null : (int) finger;

        /// <summary>Reads a MusicXML fingering ("1".."5"); anything else is <see cref="FingerNumber.None"/>.</summary>
        public static FingerNumber FromString(string text) =>
            int.TryParse(text?.Trim(), out var n) && n is >= 1 and <= 5 ? (FingerNumber) n : FingerNumber.None;
    }
}
