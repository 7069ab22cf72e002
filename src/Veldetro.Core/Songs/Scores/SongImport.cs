/*
 * Bundles a song with one import result per score; the score list starts empty, not null.
 */
using System.Collections.Generic;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("A song and what importing each of its scores read")]
    public class SongImport : TransientObject
    {
        public Song Song { get; set; }

        public List<ScoreImport> Scores { get; set; } = new();
    }
}
