/*
 * A stored diagram whose key and drawing styles are kept as plain numbers for the database.
 * Unmapped properties expose them as KeySignature and DiagramStyle. Its notes are child rows,
 * deleted along with it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Signatures;

namespace Veldetro.Core.Songs.Diagrams
{
    [ApiDocs("A few notes shown together in a key (a chord or a scale), e.g. beside a lesson")]
    [Table("Diagrams")]
    public class Diagram : ModelId
    {
        [MaxLength(255)]
        public string Title { get; set; }

        [MaxLength(1000)]
        public string Caption { get; set; }

        public ushort KeySig { get; set; }

        [NotMapped, OutputIgnore]
        public KeySignature KeySignature
        {
            // Nothing is cached, so each read builds a new KeySignature. Key 0 reads as null, and
            // setting null stores 0.
            get => KeySig == 0 ? null : new KeySignature(KeySig);
            set => KeySig = value?.Numeric ?? 0;
        }

        public ulong StyleVal { get; set; }

        [NotMapped, OutputIgnore]
        public DiagramStyle Styles
        {
            // DiagramStyle is a flags enum, so styles combine in one number. For example, Keyboard
            // | NoteNames is 1 + 4 = 5.
            get => (DiagramStyle) StyleVal;
            set => StyleVal = (ulong) value;
        }

        [ApiParent("Diagram", null, ApiDeleteBehavior.Cascade)]
        public List<DiagramNote> Notes { get; set; } = new();

        /// <summary>
        /// Passes this diagram's Id and the foreign key name DiagramId to ResolveArray.
        /// </summary>
        [ApiFormat]
        public Task<DiagramNote[]> GetNotes() => ResolveArray<DiagramNote>(Id, nameof(Notes), nameof(DiagramNote.DiagramId));

        public override string ToString() => $"<Diagram#{Id} {Title} />";
    }
}
