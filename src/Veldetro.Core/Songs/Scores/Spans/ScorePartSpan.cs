/*
 * One stored row for every kind of span over a part, with Discriminator recording which subclass
 * the row is. Subclasses reinterpret the generic SubType, Val1, Val2, Text and flag fields. A span
 * is placed by BeatNumber and BeatDuration, attached to its part through SetParent, and matched to
 * staves through the comma-separated Staves string. The virtual derived properties let subclasses
 * change how a span is shown and laid out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores.Spans
{
    [ApiDocs("Something written over a stretch of beats of a part (words, pedals, dynamics, slurs, lyrics...)")]
    [Table("ScorePartSpans")]
    public class ScorePartSpan : ScoreModelId, IBeatSpan
    {
        public const int MaxTextLength = 255;

        public ScorePartSpan()
        {
            // GetType() gives the runtime subclass, so a WordsSpan records "WordsSpan" here even
            // though this base constructor sets it.
            Discriminator = GetType().Name;
        }

        [MaxLength(32)]
        public string Discriminator { get; set; }

        public long BeatNumber { get; set; }

        public long BeatDuration { get; set; }

        public uint? Number { get; set; }

        public ushort? Voice { get; set; }

        public uint SubType { get; set; }

        [MaxLength(MaxTextLength)]
        public string Text { get; set; }

        [MaxLength(32)]
        public string Color { get; set; }

        [MaxLength(255)]
        public string StartId { get; set; }

        [MaxLength(255)]
        public string StopId { get; set; }

        public long? Val1 { get; set; }

        public long? Val2 { get; set; }

        /// <summary>
        /// Flags are stored in this raw ulong, and Flags casts both ways, so every SpanFlag bit
        /// survives the round trip.
        /// </summary>
        public ulong FlagVal { get; set; }

        [NotMapped, OutputIgnore]
        public SpanFlag Flags
        {
            get => (SpanFlag) FlagVal;
            set => FlagVal = (ulong) value;
        }

        /// <summary>The staves (0 = top) the span is written on, comma separated; none means all.</summary>
        [MaxLength(64)]
        public string Staves { get; set; }

        [NotMapped]
        public List<ushort> StaffIds
        {
            // Each read parses a fresh list, so changing the returned list stores nothing; assign
            // the property instead. For example, [0, 2] stores "0,2", while an empty or null list
            // stores null. A non-numeric entry makes ushort.Parse throw.
            get => string.IsNullOrWhiteSpace(Staves) ? new List<ushort>() : Staves.Split(',').Select(ushort.Parse).ToList();
            set => Staves = value == null || !value.Any() ? null : string.Join(",", value);
        }

        [MaxLength(16)]
        public string ScorePartId { get; set; }

        [OutputIgnore]
        public ScorePart ScorePart { get; set; }

        [MaxLength(128)]
        public string ScorePartScoreId { get; set; }

        [OutputIgnore]
        public Score ScorePartScore { get; set; }

        /// <summary>
        /// Without a loaded part, the parent uuid is rebuilt from the stored score and part ids.
        /// </summary>
        protected override string GetParentUuid() => ScorePart?.GetScoreUuid() ?? ModelId.CreateChildId(ScorePartScoreId, ScorePartId);

        protected internal override void SetParent(object parent)
        {
            // Only a ScorePart can own a span, and any other parent throws. Both the navigation
            // properties and the id fields are copied so they stay in agreement.
            if (parent is not ScorePart part) throw new ArgumentException($"A span belongs to a part, not {parent}");
            ScorePart = part;
            ScorePartId = part.Id;
            ScorePartScore = part.Score;
            ScorePartScoreId = part.ScoreId;
            ParentUuid = part.GetScoreUuid();
        }

        //- Derived -------------------

        [NotMapped, JsonIgnore, OutputIgnore]
        public string TypeName => GetType().Name;

        /// <summary>The text as shown.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public virtual string DisplayText => Text;

        /// <summary>
        /// Italic and Heading combine, so a span with both flags gets Italic | Bold.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public EngravingFontFace FontFace =>
            (Flags.HasFlag(SpanFlag.Italic) ? EngravingFontFace.Italic : EngravingFontFace.Regular)
            | (Flags.HasFlag(SpanFlag.Heading) ? EngravingFontFace.Bold : EngravingFontFace.Regular);

        /// <summary>A song section heading (hidden when sections are).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public virtual bool IsSection => false;

        /// <summary>Drawn in pieces on each row it crosses (spans that last).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public virtual bool SplitLines => BeatDuration > 0;

        /// <summary>Its drawn size is known up front (not stretched over its beats).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public virtual bool FixedSize => false;

        /// <summary>Whether the span is written on a staff (the top one when none is given); a span on no staff is on all.</summary>
        public bool IsSameStaff(ushort? staffId)
        {
            // An empty list means every staff, and a null staffId counts as staff 0. With Staves
            // "1", staff 0 gives false and staff 1 gives true.
            var ids = StaffIds;
            return !ids.Any() || ids.Contains(staffId ?? 0);
        }

        /// <summary>Sets the text; false when it had to be cut to fit.</summary>
        public bool SetSpanText(string text)
        {
            // Text over 255 characters is cut to its first 255 and still stored, and the false
            // return tells the caller it was cut. Null is stored as is.
            if (text != null && text.Length > MaxTextLength)
            {
                Text = text.Substring(0, MaxTextLength);
                return false;
            }
            Text = text;
            return true;
        }

        public override string ToString() => $"<{TypeName}#{Id} @{BeatNumber}+{BeatDuration} {Flags} {Text} />";
    }
}
