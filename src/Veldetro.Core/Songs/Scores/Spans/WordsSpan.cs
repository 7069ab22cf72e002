using System;
using System.Linq;

namespace Veldetro.Core.Songs.Scores.Spans
{
    /// <summary>Words over the music (directions, tempo text, symbols and section headings); <see cref="ScorePartSpan.Val1"/> is the font size.</summary>
    public class WordsSpan : ScorePartSpan
    {
        /// <summary>The size of normal words.</summary>
        public const float DefaultFontSize = 100f;

        /// <summary>The font size (<see cref="DefaultFontSize"/> for 12 points).</summary>
        public float FontSize => Val1 is > 0 ? Val1.Value : DefaultFontSize;

        public override bool IsSection => Flags.HasFlag(SpanFlag.Heading);

        public override bool FixedSize => BeatDuration == 0;

        public override bool SplitLines => false;

        /// <summary>A MusicXML font size (points, or a CSS size name) in the units of <see cref="FontSize"/>; 0 when not given.</summary>
        public static long GetFontSize(string fontSize)
        {
            if (string.IsNullOrWhiteSpace(fontSize)) return 0;
            double points = fontSize.Trim().ToLowerInvariant() switch
            {
                "xx-small" => 7,
                "x-small" => 8,
                "small" => 10,
                "medium" => 12,
                "large" => 14,
                "x-large" => 18,
                "xx-large" => 24,
                var s => double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var p) ? p : 0,
            };
            return (long) Math.Round(points * DefaultFontSize / 12);
        }

        /// <summary>Writes a section heading over a part at a beat (once per beat).</summary>
        public static WordsSpan AddHeadingToScore(ScorePart part, long beatNumber, string text)
        {
            var existing = part.GetSpansOnBeat<WordsSpan>(beatNumber).FirstOrDefault(s => s.IsSection);
            if (existing != null)
            {
                existing.SetSpanText(text);
                return existing;
            }
            var span = part.AddSpanType<WordsSpan>(beatNumber);
            span.Flags |= SpanFlag.Heading | SpanFlag.Above;
            span.SetSpanText(text);
            return span;
        }
    }
}
