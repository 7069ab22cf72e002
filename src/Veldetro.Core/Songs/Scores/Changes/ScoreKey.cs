/*
 * A key change in a part from a given beat, stored as the packed key number. Key 0 reads back as a
 * null signature, and setting null stores 0.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Veldetro.Core.Songs.Scores.Changes
{
    [ApiDocs("A key of a part from a beat (KeySig is the key's packed number)")]
    public class ScoreKey : ScorePartChange
    {
        public ushort KeySig { get; set; }

        [NotMapped, OutputIgnore]
        public KeySignature KeySignature
        {
            get => KeySig == 0 ? null : new KeySignature(KeySig);
            set => KeySig = value?.Numeric ?? 0;
        }

        public override string ToString() => $"<ScoreKey @{BeatNumber} {KeySignature} />";
    }
}
