/*
 * Arguments for searching songs and scores: free text, plus lists of instruments, genres and
 * classifications. Each list starts empty rather than null.
 */
using System.Collections.Generic;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Sounds;

namespace Veldetro.Core.Songs.Args
{
    [ApiDocs("What to search songs and scores by: words, and the instruments, genres and kinds of music wanted")]
    public class SearchSongsArgs : TransientObject
    {
        public string Query { get; set; }

        public List<InstrumentType> Instruments { get; set; } = new();

        public List<MusicGenre> Genres { get; set; } = new();

        public List<SongClassification> Classifications { get; set; } = new();
    }
}
