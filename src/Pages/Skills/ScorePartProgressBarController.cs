using System.Collections.Generic;
using Components.Skills;
using Lib.Behaviours;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Skills.Levels;
using UnityEngine.UIElements;

namespace Pages.Skills
{
    /// <summary>
    /// The sections of the attempt's part as a bar: each as wide as its beats, coloured by the player's level at it
    /// (from the trainer's skill map), the sections the attempt plays marked "current".
    /// </summary>
    public class ScorePartProgressBarController : TuneUiItemController<GradedAttempt>
    {
        public const string CurrentClass = "current";

        private readonly Dictionary<string, SkillLevel> _skillMap;

        public ScorePartProgressBarController(Dictionary<string, SkillLevel> skillMap, GradedAttempt attempt, VisualElement root)
            : base(attempt.Context, root)
        {
            _skillMap = skillMap;
            ItemData = attempt;
        }

        public override void RenderData()
        {
            base.RenderData();
            Root.Clear();
            var part = ItemData?.ExpectedScorePart;
            if (part == null || _skillMap == null) return;

            var range = ItemData.BeatRange;
            foreach (var segment in part.Segments)
            {
                var level = _skillMap.TryGetValue(segment.PlayableId, out var l) ? l : SkillLevel.TotalBeginner;
                var bar = new VisualElement { name = segment.PlayableId };
                bar.style.flexGrow = segment.BeatDuration;
                bar.AddToClassList(level.ToBkColorClass());
                bar.EnableInClassList(CurrentClass,
                    segment.BeatNumber < range.Maximum && segment.BeatNumber + segment.BeatDuration > range.Minimum);
                Root.Add(bar);
            }
        }
    }
}
