namespace Veldetro.Midi.Songs.SongMidi
{
    public class SongMidiOptions
    {
        public bool IncludeGraceNotes { get; set; }
        
        /// <summary>
        /// LCM of all tempo divisions
        /// </summary>
        public long Divisions { get; set; }
    }
}
