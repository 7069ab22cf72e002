/*
 * Draws a horizontal bar for a hit note's timing. The played time is the expected attack time plus
 * the timing offset. That time becomes a beat, and both beats become positions. The bar runs that
 * distance from the centre of the note's box and is coloured early or late.
 */
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Themes;
using Veldetro.Core.Time;
using UnityEngine;

namespace Pages.Play.Engraving {
    /// <summary>
    /// How early or late a hit note was pressed: a bar from the note to where it was played, in the early or late colour.
    /// </summary>
    [RequireComponent(typeof(LineRenderer))]
    public class NoteTimingRenderer : TuneBehaviour {
        private LineRenderer _lineRenderer;

        public LineRenderer LineRenderer => _lineRenderer == null ? _lineRenderer = GetComponent<LineRenderer>() : _lineRenderer;

        public NoteTimingRenderer Engrave(Grader grader, EngraverOptions opts, GradedNote note) {
            var expectedBeat = note.ExpectedNote.BeatNumber;
            // A negative TimingAttack moves the played time before the expected attack, meaning
            // the key was pressed early.
            var playedBeat = BeatToTime.GetBeatNumberAtTime(grader.ScorePart, note.ExpectedAttackTime + note.TimingAttack);
            // Positions 40 for the played beat and 43 for the expected one give an offset of -3,
            // so the bar extends 3 units to the left.
            var offset = grader.GetPositionOfBeat(playedBeat) - grader.GetPositionOfBeat(expectedBeat);

            var x = opts.LocalPosition.X + opts.Size.Width / 2f;
            var y = opts.LocalPosition.Y + opts.Size.Height / 2f;
            // One below the note's style, so the bar sorts behind the note.
            LineRenderer.sortingOrder = (int)opts.Style - 1;
            LineRenderer.startWidth = opts.Size.Height / 4f;
            LineRenderer.SetPosition(0, new Vector3(x, y, 0));
            LineRenderer.SetPosition(1, new Vector3(x + offset, y, 0));
            // A zero offset gets the late colour, since only negative values count as early.
            var color = note.TimingAttack < 0 ? TuneColors.TimingEarly.Medium : TuneColors.TimingLate.Medium;
            EngravedLineRenderer.SetColor(LineRenderer, color.ToUnityColor());
            return this;
        }
    }
}
