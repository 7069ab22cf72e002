/*
 * Builds display headings for sections. The two hyphenated names are special-cased; any other name
 * gets a space between a lowercase letter and the uppercase letter after it.
 */
using System.Text.RegularExpressions;

namespace Veldetro.Core.Songs.Scores.Notations
{
    public static class SongSections
    {
        /// <summary>The heading shown for a section ("Pre-Chorus", "Verse").</summary>
        public static string ToHeading(SongSection section) => section switch
        {
            SongSection.PreChorus => "Pre-Chorus",
            SongSection.PostChorus => "Post-Chorus",
            _ => Regex.Replace(section.ToString(), "(?<=[a-z])(?=[A-Z])", " "),
        };
    }
}
