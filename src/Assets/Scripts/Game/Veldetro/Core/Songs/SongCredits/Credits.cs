/*
 * Holds a song's titles, subtitles and per-role artist credits, and turns free-form credit text
 * into CreditTo rows. Titles and subtitles are lists packed into single string columns by their
 * setters. AddArtist splits a credit line into role words and names. Each name then passes through
 * the list-splitting overload, which detects years and looks up well-known artists, and on to the
 * overload that creates and appends the child CreditTo. AssignToScore links the credits to a Score
 * and fills in missing title, subtitle and primary artist.
 */
using IZ.Core.Utils;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Songs.SongCredits {
    [Table("Credits")]
    public class Credits : ModelId {
        private List<string> _titles;

        [NotMapped]
        public List<string> Titles {
            // The column is unpacked on first read and cached; a null column yields an empty list.
            get => _titles ??= TitleArr == null ? new() : Packing.UnpackList<string>(TitleArr);
            set {
                // Only this setter repacks the column, so callers must assign a new list rather
                // than mutate the returned one; an empty list is stored as null.
                TitleArr = value.Any() ? value.PackList() : null;
                _titles = value;
            }
        }

        [MaxLength(2000)]
        [Column("Titles")]
        private string TitleArr { get; set; }

        private List<string> _subtitles;

        [NotMapped]
        public List<string> Subtitles {
            get => _subtitles ??= SubtitleArr == null ? new() : Packing.UnpackList<string>(SubtitleArr);
            set {
                SubtitleArr = value.Any() ? value.PackList() : null;
                _subtitles = value;
            }
        }

        [MaxLength(2000)]
        [Column("Subtitles")]
        private string SubtitleArr { get; set; }

        [ApiParent("Credits", null, ApiDeleteBehavior.Cascade)]
        public List<CreditTo> ArtistCredits { get; set; } = new();

        [MaxLength(64)]
        public string PrimaryArtistSlug { get; set; }

        [MaxLength(64)]
        public string PrimaryArtistName { get; set; }

        [ApiFormat]
        public Task<CreditTo[]> GetArtistCredits() => this.ResolveArray<CreditTo>(Id, "ArtistCredits", "CreditsId", null, null);
        
        public Score Score { get; set; }

        [MaxLength(128)]
        public string ScoreId { get; set; }

        /// <summary>
        /// Collapses each whitespace run to one space and trims, so "  a\t\tb " becomes "a b".
        /// </summary>
        private static string CleanUpText(string text) => Regex.Replace(text, @"\s+", " ").Trim();

        public void AddTitle(string title) {
            if (title == null) return;
            // Normalized before the blank and duplicate checks, so texts that normalize alike are
            // stored once; assigning the appended list repacks TitleArr.
            title = StringUtils.ToProperTitle(title);
            if (string.IsNullOrWhiteSpace(title)) return;
            if (Titles.Any(tt => tt == title)) return;
            Titles = Titles.Append(title).ToList();
        }

        public void AddSubtitle(string subtitle) {
            if (subtitle == null) return;
            subtitle = StringUtils.ToProperTitle(subtitle);
            if (string.IsNullOrWhiteSpace(subtitle)) return;
            if (Subtitles.Any(tt => tt == subtitle)) return;
            Subtitles = Subtitles.Append(subtitle).ToList();
        }

        /// <summary>
        /// Maps a lowercased role word to a CreditType, or null when it names no known role.
        /// </summary>
        private CreditType? ParseCreditType(string t) {
            t = t.ToLowerInvariant();
            if (t == "words" || t == "lyrics" || t == "lyric") return CreditType.Lyricist;
            if (t == "music" || t == "composed" || t == "written") return CreditType.Composer;
            if (t == "arrangement" || t == "arranged") return CreditType.Arranger;
            return null;
        }

        /// <summary>
        /// For example, "words and music by john smith arranged by jane doe" splits into ["words
        /// and music", "john smith arranged", "jane doe"]. John smith gets Lyricist and Composer
        /// credits from the first segment. The trailing "arranged" makes jane doe an Arranger.
        /// </summary>
        public List<CreditTo> AddArtist(CreditType type, string name) {
            name = CleanUpText(name).ToLowerInvariant();

            if (name.StartsWith("by ")) name = name[3..];

            var names = name.Split(" by ").ToList();
            var creds = new List<CreditTo>();

            // Rounds the segment count down to even. The loop reads names[1] through
            // names[pair-1], and an odd count leaves the last segment to the tail step. With no "
            // by ", pair is 0 and the whole text gets the given type.
            var pair = names.Count % 2 == 0 ? names.Count : names.Count - 1;

            for (int i = 0; i + 1 < pair; i++) {
                var roleAndSingers = names[i + 1].Split(" ").ToList();
                var nextType = type;

                // A single word is always a name; a trailing role word is only tried after at
                // least one name word.
                if (roleAndSingers.Count > 1) {
                    var r = ParseCreditType(roleAndSingers[^1]);
                    if (r != null) {
                        nextType = (CreditType) r;
                        roleAndSingers.RemoveAt(roleAndSingers.Count - 1);
                    }
                }

                var singers = string.Join(" ", roleAndSingers);

                // Only the first segment holds role words; later segments get one empty role,
                // which parses to null and falls back to the current type.
                var roles = i == 0 ? SplitEnglishList(names[i]) : new List<string> { string.Empty };
                foreach (var singer in roles) {
                    var t = singer.ToLowerInvariant();
                    creds.AddRange(AddArtistCredit(ParseCreditType(t) ?? type, singers));
                }

                // The role ending this segment applies to the next segment's names.
                type = nextType;
            }

            if (pair != names.Count) {
                creds.AddRange(AddArtistCredit(type, names[^1]));
            }

            return creds;
        }

        /// <summary>
        /// Always overwrites the primary artist fields, then reuses a credit with the same type and
        /// ArtistId instead of adding another.
        /// </summary>
        public CreditTo EnsurePrimaryArtistCredit(Artist artist, CreditType type = CreditType.Composer) {
            PrimaryArtistSlug = artist.Id;
            PrimaryArtistName = artist.Name;

            var match = ArtistCredits.FirstOrDefault(c => c.Type == type && c.ArtistId == artist.Id);
            if (match != null) return match;
            
            return AddArtistCredit(type, artist);
        }

        private CreditTo AddArtistCredit(CreditType type, string name, WellKnownArtist wka) {
            // ??= keeps the first primary artist set, so later credits don't replace it here.
            PrimaryArtistSlug ??= wka?.Id;
            PrimaryArtistName ??= wka?.PreferredName;
            // Deduplicates on type plus the name passed in; with a well-known artist the new
            // credit's Name comes from its Title instead.
            var match = ArtistCredits.FirstOrDefault(c => c.Type == type && c.Name == name);
            if (match != null) return match;
            
            var credit = AddArtistCredit(type, wka);
            if (wka == null) credit.Name = name;
            return credit;
        }

        private CreditTo AddArtistCredit(CreditType type, IIAmArtist artist) {
            // Created as a child of this model and appended to ArtistCredits; a null artist leaves
            // only the type set.
            var credit = this.CreateChildModelId<CreditTo>();
            credit.Type = type;
            if (artist != null) {
                credit.ArtistId = artist.Id;
                credit.Name = artist.Title;
                if (artist is Artist a) credit.Artist = a;
            }

            ArtistCredits.Add(credit);

            return credit;
        }

        private List<CreditTo> AddArtistCredit(CreditType type, string name) {
            var creds = new List<CreditTo>();

            foreach (var singer in SplitEnglishList(name)) {
                // "c. 1920" becomes a Year credit named "1920"; other items are proper-cased and
                // looked up as well-known artists.
                var year = ParseYear(singer);
                var t = year != null ? CreditType.Year : type;
                year ??= StringUtils.ToProperTitle(singer.ToLowerInvariant());

                var name2 = year;
                WellKnownArtist wka = null;
                if (t != CreditType.Year) {
                    wka = WellKnownArtist.FindArtist(new[] {name2});
                }

                creds.Add(AddArtistCredit(t, name2, wka));
            }

            return creds;
        }

        private string ParseYear(string v) {
            // Returns the integer's canonical text, so "0042" gives "42"; non-numeric text gives
            // null.
            v = v.ToLowerInvariant();
            if (v.StartsWith("c.")) v = v[2..];
            v = v.Trim();
            return int.TryParse(v, out var year) ? year.ToString() : null;
        }

        private static List<string> SplitEnglishList(string val) {
            val = val.Trim();
            // Turns "and", "or" and "&" separators, with or without a preceding comma, into
            // commas, so "a, b, and c" gives ["a", "b", "c"].
            val = Regex.Replace(val, @"\s*(,)?\s+(and|or|&)\s+", ", ", RegexOptions.IgnoreCase);
            return val.Split(',')
                .Select(p => p.Trim())
                .Where(p => !string.IsNullOrEmpty(p))
                .Distinct()
                .ToList();
        }

        public void AssignToScore(Score score, string defaultTitle = null) {
            score.Credits = this;
            ScoreId = score.Id;
            Score = score;
            // Only a blank score title is filled, from the first title cut to 128 characters.
            if (string.IsNullOrWhiteSpace(score.Title) && Titles.Any()) {
                var whichTitle = Titles.First();
                score.Title = whichTitle.Length > 128 ? whichTitle[..128] : whichTitle;
            }

            if (string.IsNullOrWhiteSpace(score.Subtitle) && Subtitles.Any()) {
                var whichSubtitle = Subtitles.First();
                score.Subtitle = whichSubtitle.Length > 128 ? whichSubtitle[..128] : whichSubtitle;
            }

            // Fallback order for a still-blank title: first subtitle, uncut, then defaultTitle,
            // then "Unknown" with a warning.
            if (string.IsNullOrWhiteSpace(score.Title)) {
                if (Subtitles.Any()) score.Title = Subtitles.First();
                else if (!string.IsNullOrWhiteSpace(defaultTitle)) score.Title = defaultTitle;
                else {
                    ZContexts.Warning(Log, "[SCORE] no title found for {credits}", this);
                    score.Title = "Unknown";
                }
            }

            // Without a primary artist, the first credit's Name is used and slugified; with no
            // credits both end null.
            if (string.IsNullOrWhiteSpace(PrimaryArtistName)) {
                PrimaryArtistName = ArtistCredits.FirstOrDefault()?.Name;
                var p = PrimaryArtistName;
                PrimaryArtistSlug = p == null ? null : StringUtils.Slugify(p);
            }

            score.UpdateSlug();
        }

        public static Credits ApplyToScore(Score score, WellKnownArtist wka) {
            // Shares the score's context and Id; the Composer credit also fills the primary artist
            // fields from wka.
            var credits = new Credits {
                Context = score.Context,
                Id = score.Id,
            };
            credits.AddArtistCredit(CreditType.Composer, wka.ProperName, wka);
            credits.AssignToScore(score);
            return credits;
        }

        public override string ToString() =>
            $"<Credits {PrimaryArtistName} {string.Join("|", Titles.Union(Subtitles))}" +
            $" >{string.Join(", ", ArtistCredits)}</Credits>";
    }
}
