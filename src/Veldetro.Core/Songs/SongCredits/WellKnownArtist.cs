using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Veldetro.Core.Songs.SongCredits
{
    /// <summary>The artists the catalog knows (seeded as <see cref="Artist"/>s): composers whose music is in the public domain.</summary>
    public class WellKnownArtist : IIAmArtist
    {
        public WellKnownArtist(string id, string preferredName, string properName)
        {
            Id = id;
            PreferredName = preferredName;
            ProperName = properName;
        }

        /// <summary>The artist's slug.</summary>
        public string Id { get; }

        /// <summary>The name usually shown ("Bach").</summary>
        public string PreferredName { get; }

        /// <summary>The full name ("Johann Sebastian Bach").</summary>
        public string ProperName { get; }

        public string Title => PreferredName;

        /// <summary>The stored artist, once seeded.</summary>
        public Artist Artist { get; set; }

        public static readonly List<WellKnownArtist> List = new()
        {
            new("traditional", "Traditional", "Traditional"),
            new("anonymous", "Anonymous", "Anonymous"),
            new("bach", "J. S. Bach", "Johann Sebastian Bach"),
            new("handel", "Handel", "George Frideric Handel"),
            new("vivaldi", "Vivaldi", "Antonio Vivaldi"),
            new("haydn", "Haydn", "Joseph Haydn"),
            new("mozart", "Mozart", "Wolfgang Amadeus Mozart"),
            new("clementi", "Clementi", "Muzio Clementi"),
            new("beethoven", "Beethoven", "Ludwig van Beethoven"),
            new("schubert", "Schubert", "Franz Schubert"),
            new("czerny", "Czerny", "Carl Czerny"),
            new("mendelssohn", "Mendelssohn", "Felix Mendelssohn"),
            new("chopin", "Chopin", "Frédéric Chopin"),
            new("schumann", "Schumann", "Robert Schumann"),
            new("liszt", "Liszt", "Franz Liszt"),
            new("brahms", "Brahms", "Johannes Brahms"),
            new("tchaikovsky", "Tchaikovsky", "Pyotr Ilyich Tchaikovsky"),
            new("grieg", "Grieg", "Edvard Grieg"),
            new("debussy", "Debussy", "Claude Debussy"),
            new("satie", "Satie", "Erik Satie"),
            new("joplin", "Scott Joplin", "Scott Joplin"),
        };

        /// <summary>
        /// The known artist one of the names stands for: the first name that matches an artist's full name, shown name
        /// or slug, else the first whose last word is an artist's surname.
        /// </summary>
        public static WellKnownArtist FindArtist(string[] names)
        {
            var keys = names.Where(n => !string.IsNullOrWhiteSpace(n)).Select(Normalize).ToList();
            foreach (var key in keys)
            {
                var match = List.FirstOrDefault(a => Normalize(a.ProperName) == key || Normalize(a.PreferredName) == key || a.Id == key);
                if (match != null) return match;
            }
            foreach (var key in keys)
            {
                var surname = key.Split(' ').Last();
                var match = List.FirstOrDefault(a => Normalize(a.ProperName).Split(' ').Last() == surname);
                if (match != null) return match;
            }
            return null;
        }

        /// <summary>Lower case letters and single spaces, without accents or punctuation.</summary>
        private static string Normalize(string name)
        {
            var text = new StringBuilder();
            foreach (var c in name.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                text.Append(char.IsLetterOrDigit(c) ? char.ToLowerInvariant(c) : ' ');
            }
            return string.Join(" ", text.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }

        public override string ToString() => $"<WellKnownArtist {Id} {ProperName} />";
    }
}
