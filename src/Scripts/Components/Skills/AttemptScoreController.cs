/*
 * Renders one graded attempt. It shows the score percentage, a background class and a pass or fail
 * icon for level-up, level-down or no change, and two bars sized by how many graded notes were
 * early versus late. The constructor looks up the named child elements and assigns the attempt,
 * and RenderData reads everything from the item each time it runs.
 */
using System;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Grading.Graded;
using UnityEngine;
using UnityEngine.UIElements;

namespace Components.Skills
{
    public class AttemptScoreController : TuneUiItemController<GradedAttempt>
    {
        #region fields

        private readonly VisualElement _earlyBar;
        private readonly Label _earlyLabel;
        private readonly VisualElement _lateBar;
        private readonly Label _lateLabel;
        private readonly Label _percent;
        private readonly VisualElement _passIcon;
        private readonly VisualElement _failIcon;
        private readonly VisualElement _center;
        private readonly Label _percentIcon;
        private readonly Label _extraLabel;

        /// <summary>
        /// GetOutcomeClass picks exactly one of these three background classes, and all three are
        /// passed to SetActiveClass together.
        /// </summary>
        private const string levelUpClass = "successDarkBk";
        private const string levelDownClass = "errorDarkBk";
        private const string noChangeClass = "grayDarkerBk";

        #endregion

        #region lifecycle

        public AttemptScoreController(
            IZContext context,
            VisualElement root,
            GradedAttempt attempt = null)
            : base(context, root)
        {
            _earlyBar = this.Q<VisualElement>("earlyBar");
            _earlyLabel = this.Q<Label>("earlyLabel");
            _lateBar = this.Q<VisualElement>("lateBar");
            _lateLabel = this.Q<Label>("lateLabel");
            _passIcon = this.Q<VisualElement>("passIcon");
            _failIcon = this.Q<VisualElement>("failIcon");
            _center = this.Q<VisualElement>("center");
            _percent = this.Q<Label>("percent");
            _percentIcon = this.Q<Label>("percentIcon");
            _extraLabel = this.Q<Label>("extraLabel");

            ItemData = attempt;
        }

        #endregion

        /// <summary>
        /// Level-up is checked first, so an attempt flagged as both level-up and level-down shows
        /// as level-up.
        /// </summary>
        private string GetOutcomeClass()
        {
            if (Item.IsLevelUp) return levelUpClass;
            if (Item.IsLevelDown) return levelDownClass;
            return noChangeClass;
        }

        public override void RenderData()
        {
            // Nothing renders until an attempt is set, which lets the controller be built with a
            // null attempt.
            if (ItemData == null) return;
            base.RenderData();

            _percent.text = Bips.BipPct(Item.Score, 0);
            // The percent sign is hidden once the score fraction is above 0.995. For example,
            // 0.998 hides it, while 0.99 keeps it.
            _percentIcon.SetDisplayVisible(Item.Score.ToFraction() <= 0.995);

            _center.SetActiveClass(GetOutcomeClass(), levelUpClass, levelDownClass, noChangeClass);

            _passIcon.SetDisplayVisible(Item.IsLevelUp);

            _failIcon.SetDisplayVisible(Item.IsLevelDown);

            // The full-length bar is half the root width minus a margin of 50 on mobile or 80
            // otherwise, so a 600-wide desktop root gives 220. This reads resolvedStyle, so it
            // depends on layout having already run.
            float barWidth = Root.resolvedStyle.width / 2 - (Root.ClassListContains("mobile") ? 50 : 80);
            var allNotes = Item.AllMarks.SelectMany(m => m.GradedNotes).ToList();
            // Negative timing attack counts as early and positive as late. Notes at exactly zero
            // count as neither.
            int numEarly = Math.Abs(allNotes.Count(n => n.TimingAttack < 0));
            int numLate =  allNotes.Count(n => n.TimingAttack > 0);

            // Each bar gets its share of all notes. With no notes the division is 0/0, which gives
            // NaN for floats, fails the >= 0.01 test below and leaves both bars at zero width.
            float barEarly = (float)numEarly / (float)allNotes.Count;
            float barLate = (float)numLate / (float)allNotes.Count;

            // A bar is drawn only when it covers at least 1% of notes. It is then at least 25
            // wide, plus a fixed 40. For example, a width of 220 with 30% early gives max(66, 25)
            // + 40 = 106.
            _earlyBar.style.width = barEarly >= 0.01f ? Math.Max(barWidth * barEarly, 25f) + 40f : 0f;
            _earlyLabel.text = allNotes.Count(n => n.TimingAttack < 0).ToString();
            _lateBar.style.width = barLate >= 0.01f ? Math.Max(barWidth * barLate, 25f) + 40f : 0f;
            _lateLabel.text = allNotes.Count(n => n.TimingAttack > 0).ToString();

            // Extra notes are shown with a superscript rich-text tag, and a count of zero or less
            // clears the label.
            _extraLabel.text = Item.NotesExtra > 0 ? $"{Item.NotesExtra} <sup>ex.</sup>" : string.Empty;
        }
    }
}
