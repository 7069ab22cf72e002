/*
 * Maps a SkillLevel to one of eight background style class names by bucketing it into an index
 * from 0 to 7 and looking that index up in the class list. ToBkColorClass relies on every index
 * being a valid position in that list.
 */
using System.Collections.Generic;
using Veldetro.Core.Skills.Levels;

namespace Components.Skills
{
    public static class SkillLevelDisplay
    {
        /// <summary>
        /// The getter builds a new list on each access, and its order must match the indices
        /// ToColorIndex returns.
        /// </summary>
        public static List<string> AllBkColorClasses => new List<string>
            { "lightBk", "grayDarkBk", "grayDarkestBk", "successDarkBk", "secondaryDarkBk", "primaryDarkBk", "warnDarkBk", "errorDarkBk" };

        public static string ToBkColorClass(this SkillLevel level) => AllBkColorClasses[ToColorIndex(level)];
        
        /// <summary>
        /// Thresholds are tested in ascending order and the first match wins, so each branch only
        /// sees levels above all earlier cutoffs.
        /// </summary>
        public static int ToColorIndex(this SkillLevel level)
        {
            if ((int) level <= -100000000)
            {
                return 0;
            }

            if ((int) level < -10000)
            {
                return 1;
            }

            if (level <= SkillLevel.TotalBeginner)
            {
                return 2;
            }

            if (level < SkillLevel.UpperIntermediate)
            {
                return 3;
            }

            if (level <= SkillLevel.Advanced)
            {
                return 4;
            }

            if (level <= SkillLevel.Expert)
            {
                return 5;
            }

            if (level <= SkillLevel.Master)
            {
                return 6;
            }

            return 7;
        }
    }

}
