using System.IO;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Xml.MusicXml
{
    /// <summary>Entry points of the MusicXML import: a file, a stream or the bytes of an upload into a <see cref="Score"/>.</summary>
    public static class MusicXmlSongs
    {
        /// <summary>Imports a partwise MusicXML file; the file name is the title when the score names none.</summary>
        public static async Task<ScoreImport> ScoreFromMusicXmlFile(IZContext context, string filePath, SheetMusicReadingOptions options = null)
        {
            // The stream is disposed only after the conversion has run.
            await using var stream = File.OpenRead(filePath);
            // DefaultTitle comes from the file name only when no options are given; caller options
            // keep their own title.
            return ScoreFromMusicXml(context, stream, options ?? new SheetMusicReadingOptions { DefaultTitle = Path.GetFileNameWithoutExtension(filePath) });
        }

        /// <summary>Imports partwise MusicXML from its bytes (e.g. an uploaded file).</summary>
        public static ScoreImport ScoreFromMusicXml(IZContext context, byte[] contents, SheetMusicReadingOptions options = null)
        {
            using var stream = new MemoryStream(contents);
            return ScoreFromMusicXml(context, stream, options);
        }

        /// <summary>Reads and converts a partwise MusicXML document; throws ParseMusicXmlException for what it cannot read.</summary>
        public static ScoreImport ScoreFromMusicXml(IZContext context, Stream stream, SheetMusicReadingOptions options = null)
        {
            var doc = Xmls.ReadScorePartwise(context, stream);
            // The converter is disposed after Convert, while the returned report stays in use.
            using var converter = new MusicXmlScoreConverter(context, doc, options ?? new SheetMusicReadingOptions());
            return converter.Convert();
        }
    }
}
