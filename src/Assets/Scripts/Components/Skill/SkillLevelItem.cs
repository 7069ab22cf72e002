/*
 * Models one group of skill options that the skill picker offers, together with the option
 * currently chosen from that group. The two factories build the two groups the selector uses.
 * ForIntro wraps the given levels plus TotalBeginner. ForSpeeds builds ten tempo steps. Each
 * factory then picks the option that matches the incoming skill level.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Data;
using Veldetro.Core.Skills.Levels;

namespace Components.Skills
{
    public class SkillLevelItem : IItemizable
    {
        public string ItemId { get; }
        public List<SkillOption> Options { get; }
        public SkillOption SelectedOption { get; set; }
        public bool HasSkillLevel(SkillLevel skillLevel) => Options.Any(o => o.SkillLevel == skillLevel);

        private SkillLevelItem(string id, params SkillOption[] options)
        {
            ItemId = id;
            Options = options.ToList();
            // First() throws when no options are passed, so every group must hold at least one
            // option.
            SelectedOption = options.First();
        }

        public static SkillLevelItem ForIntro(SkillLevel selectedOption, params SkillLevel[] introOptions)
        {
            var opts = introOptions.ToList();
            // TotalBeginner is appended after the caller's levels, so it is always the last intro
            // option.
            opts.Add(SkillLevel.TotalBeginner);
            var slc = new SkillLevelItem(
                "introductions",
                opts.Select(o => (SkillOption)new SkillOptionIntro(o)).ToArray()
            );
            // When no intro option has the requested level, the first option is selected instead.
            slc.SelectedOption = slc.Options.FirstOrDefault(o => o.SkillLevel == selectedOption)
                                 ?? slc.Options.First();
            return slc;
        }

        public static SkillLevelItem ForSpeeds(SkillLevel selectedOption, ushort bpm)
        {
            var options = new List<SkillOption>();
            for (int percent = 10; percent <= 100; percent += 10) {
                var level = SkillLevels.GetLevelForSpeed(percent);
                // Levels below Beginner are raised to Beginner, so the slowest steps never map to
                // a lower level.
                if (level < SkillLevel.Beginner) level = SkillLevel.Beginner;
                options.Add(new SkillOptionTempo(level, percent, bpm));
            }
            var speed = SkillLevels.GetPlaySpeed(selectedOption);
            // A non-positive play speed for the requested level falls back to Beginner's speed.
            if (speed <= 0) speed = SkillLevels.GetPlaySpeed(SkillLevel.Beginner);
            var slc = new SkillLevelItem("build speed", options.ToArray());
            // Picks the fastest step not above the target. For example, a speed of 55 selects the
            // 50% option. Last throws if every step is faster than the target.
            slc.SelectedOption = slc.Options.Last(o => o.Speed <= speed);
            return slc;
        }
    }
}
