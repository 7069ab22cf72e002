/*
 * Carries one score upload's inputs: string ids for the score, song and artist, plus title and
 * license, all as settable properties.
 */
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("A sheet music upload: the score (new or replaced), its song, title, artist and license")]
    public class ScoreUploadArgs : TransientObject
    {
        public string ScoreId { get; set; }

        public string SongId { get; set; }

        public string Title { get; set; }

        public string ArtistId { get; set; }

        public License License { get; set; }
    }
}
