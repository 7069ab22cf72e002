namespace Veldetro.Core.Xml.MusicXml
{
    /// <summary>How a sheet-music file is read into a score.</summary>
    public class SheetMusicReadingOptions
    {
        /// <summary>The score's title when the file names none (e.g. the file name).</summary>
        public string DefaultTitle { get; set; }
    }
}
