namespace Pages.Play.Chordle
{
    /// <summary>Symbols the chordle prompt shows in place of notes.</summary>
    public static class Unicode
    {
        /// <summary>A note not yet revealed.</summary>
        public const string MusicNote = "\u266A";
    }
}
