/*
 * Plain record of a measure's horizontal position and width, together with the beat range it
 * covers, exposed through IBeatSpan.
 */
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving.Engravings.Outline
{
    internal class MeasureLines : IBeatSpan
    {
        public long BeatNumber { get; set; }
        public long BeatDuration { get; set; }

        public float Width { get; set; }
        public float LocalX { get; set; }

        public MeasureLines(float x, float width, long beatNumber, long beatDuration)
        {
            LocalX = x;
            Width = width;
            BeatNumber = beatNumber;
            BeatDuration = beatDuration;
        }
    }
}
