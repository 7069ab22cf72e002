/*
 * Builds a Score from a parsed partwise document in one pass. The constructor creates the Score
 * and its ScoreImport report. Convert creates one ScorePart per part element in document order,
 * names it from the part list, and hands it to MusicXmlPartConverter together with the result of
 * the previous part's conversion. Only then does it gather the credits. Credit types that
 * AddCredit does not match are recorded as details in the report.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.SongCredits;
using Veldetro.Core.Xml.MusicXml.Generated;

namespace Veldetro.Core.Xml.MusicXml
{
    /// <summary>
    /// Converts a partwise MusicXML document into a <see cref="Score"/>: its credits (titles, composer, lyricist,
    /// arranger), one <see cref="ScorePart"/> per &lt;part&gt; (through <see cref="MusicXmlPartConverter"/>), and the
    /// <see cref="ScoreImport"/> report of what was read, skipped or warned about.
    /// </summary>
    public class MusicXmlScoreConverter : LogicBase
    {
        private readonly ScorePartwise _doc;
        private readonly SheetMusicReadingOptions _options;
        /// <summary>
        /// Set at the end of Convert, so a second call returns the same report instead of adding
        /// every part to the Score again.
        /// </summary>
        private bool _converted;

        public MusicXmlScoreConverter(IZContext context, ScorePartwise doc, SheetMusicReadingOptions options)
            : base(context)
        {
            this._doc = doc;
            this._options = options;
            this.Score = context.CreateModelId<Score>();
            this.Score.CreatedAt = ZEnv.Now;
            // The report is created here rather than in Convert because part and staff converters
            // reach it through Imported while they run.
            this.Imported = new ScoreImport(context, this.Score, options);
        }

        public Score Score { get; }

        public ScoreImport Imported { get; }

        /// <summary>The tempo in effect while converting (carried from part to part).</summary>
        public double Bpm { get; set; } = TuneEnv.BpmDefault;

        public ScoreImport Convert()
        {
            if (this._converted)
                return this.Imported;
            // A movement number that is missing or not a whole number from 0 to 65535 is silently
            // left at the Score's default.
            if (ushort.TryParse(this._doc.MovementNumber, out var movement))
                this.Score.MovementNumber = movement;

            // Part-list ids map to names, and a null id becomes the key "". ToDictionary throws if
            // two part-list entries share an id.
            var names = this._doc.PartList?.ScorePart.ToDictionary(p => p.Id ?? "", p => p.PartName) ?? new Dictionary<string, string>();
            ScorePart lastPart = null;
            foreach (var xmlPart in this._doc.Part)
            {
                // A part without an id is named by its position: with two parts already added, the
                // third becomes "P3".
                var part = this.Score.CreateChildModelId<ScorePart, string>(xmlPart.Id ?? ("P" + (this.Score.Parts.Count + 1)));
                part.Name = names.TryGetValue(xmlPart.Id ?? "", out var name) ? name : null;
                this.Score.Parts.Add(part);
                // The part is added to the Score before its conversion runs, and whatever Convert
                // returns is passed on to the next part's converter.
                lastPart = new MusicXmlPartConverter(this.Context, part, xmlPart, this, lastPart).Convert();
            }

            // Credits are read after all parts; DefaultTitle from the options is passed along with
            // them.
            this.ReadCredits().AssignToScore(this.Score, this._options.DefaultTitle);
            ZContexts.Information(this.Log, "[XML] imported {score} with {parts} part(s)", this.Score, this.Score.Parts.Count);
            this._converted = true;
            return this.Imported;
        }

        /// <summary>Titles and artists from the printed credits, the work/movement titles and the creators.</summary>
        private Credits ReadCredits()
        {
            var credits = new Credits { Context = this.Context, Id = this.Score.Id };
            foreach (var c in this._doc.Credit)
            {
                // Trimmed, non-empty credit words are joined with spaces: "  Moon " and "River"
                // give "Moon River". A credit listing several types adds that text once for each
                // type.
                var text = string.Join(" ", c.CreditWords.Select(w => w.Value?.Trim()).Where(w => !string.IsNullOrEmpty(w)));
                if (string.IsNullOrWhiteSpace(text))
                    continue;
                foreach (var type in c.CreditType)
                    this.AddCredit(credits, type, text);
            }

            var work = this._doc.Work?.WorkTitle;
            var movement = this._doc.MovementTitle;
            // The work title wins and the movement title becomes its subtitle. With only a
            // movement title, that becomes the title and no subtitle is added.
            credits.AddTitle(work ?? movement);
            if (work != null)
                credits.AddSubtitle(movement);
            foreach (var creator in this._doc.Identification?.Creator ?? new List<Creator>())
                if (!string.IsNullOrWhiteSpace(creator.Value))
                    this.AddCredit(credits, creator.Type, creator.Value);
            return credits;
        }

        private void AddCredit(Credits credits, string type, string text)
        {
            // Types match after trimming and lowercasing, so "Composer " counts as a composer; a
            // null type falls to the default case.
            switch (type?.Trim().ToLowerInvariant())
            {
                case "title":
                    credits.AddTitle(text);
                    break;
                case "subtitle":
                    credits.AddSubtitle(text);
                    break;
                case "composer":
                    credits.AddArtist(CreditType.Composer, text);
                    break;
                case "lyricist" or "poet" or "words":
                    credits.AddArtist(CreditType.Lyricist, text);
                    break;
                case "arranger":
                    credits.AddArtist(CreditType.Arranger, text);
                    break;
                default:
                    this.Imported.AddDetails("Credit", $"Credit type '{type}' is not read");
                    break;
            }
        }
    }
}
