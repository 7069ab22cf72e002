/*
 * Defines the options a skill group can offer. Each option holds a skill level and a Speed given
 * in percent. Tempo options record that percent and display the scaled tempo in bpm. Intro options
 * are labelled with the level's description in lowercase, and their Speed is left at 0.
 */
using System;
using IZ.Core.Data;
using Veldetro.Core.Skills.Levels;

namespace Components.Skills
{
    public abstract class SkillOption : IZ.Core.Data.IItemizable
    {
        public abstract string ItemId { get; }
        public SkillLevel SkillLevel { get; }
        public int Speed { get; protected set; }

        protected SkillOption(SkillLevel skillLevel) => this.SkillLevel = skillLevel;

        public override string ToString() =>
            $"<{GetType().Name}> {SkillLevel} @{Speed}% />";
    }

    public class SkillOptionTempo : SkillOption
    {
        private readonly ushort _bpm;

        public override string ItemId => $"{Speed}% ({_bpm} bpm)";

        public SkillOptionTempo(SkillLevel skillLevel, int percent, ushort bpm) : base(skillLevel)
        {
            Speed = percent;
            // Scales the full tempo by the percent and rounds the result. For example, 120 bpm at
            // 50% gives 60.
            _bpm = (ushort)Math.Round(bpm * (percent / 100d));
        }
    }

    public class SkillOptionIntro : SkillOption
    {
        public override string ItemId { get; }

        public SkillOptionIntro(SkillLevel skillLevel) : base(skillLevel)
        {
            // The label comes from the level's description in lower case.
            ItemId = SkillLevels.GetDescription(skillLevel).ToLowerInvariant();
        }
    }
}
