/*
 * Packs a measure's three barline styles into one ulong and unpacks them again: left in bits 0–15,
 * middle in 16–31, right in 32–47. Either constructor yields a read-only triple.
 */
namespace Veldetro.Core.Songs.Scores
{
    /// <summary>The barlines of a measure (left, middle, right), packed into one number (<see cref="Value"/>).</summary>
    public class MeasureBarStyles
    {
        public MeasureBarStyles(MeasureBarStyle left, MeasureBarStyle middle, MeasureBarStyle right)
        {
            Left = left;
            Middle = middle;
            Right = right;
        }

        /// <summary>
        /// Each style is masked to 16 bits, which holds every MeasureBarStyle flag because the
        /// highest is bit 10.
        /// </summary>
        public MeasureBarStyles(ulong value)
            : this((MeasureBarStyle) (value & 0xffff), (MeasureBarStyle) ((value >> 16) & 0xffff), (MeasureBarStyle) ((value >> 32) & 0xffff))
        {
        }

        public MeasureBarStyle Left { get; }

        public MeasureBarStyle Middle { get; }

        public MeasureBarStyle Right { get; }

        public ulong Value => (ulong) Left | ((ulong) Middle << 16) | ((ulong) Right << 32);

        public override string ToString() => $"{Left}|{Middle}|{Right}";
    }
}
