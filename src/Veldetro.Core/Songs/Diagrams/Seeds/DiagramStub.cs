/*
 * A seed stub that turns a DiagramMeta into a Diagram with its notes. Its id is the slug of key
 * and title. On insert or update, it copies the title, parses the key, and sets the
 * keyboard-and-names style. It then parses each space-separated note word into a DiagramNote that
 * is linked back to the diagram.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Utils;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Songs.Diagrams.Seeds
{
    /// <summary>Seeds a <see cref="Diagram"/> from its <see cref="DiagramMeta"/> (notes written like "E5 G#5 B5").</summary>
    public class DiagramStub : DataStubId<Diagram>
    {
        private static readonly Regex NoteRegex = new(@"^(?<name>[A-Ga-g][#bx]*)(?<octave>\d+)$");

        /// <summary>
        /// The id comes from key plus title, so two metas with the same key and title map to the
        /// same diagram.
        /// </summary>
        public DiagramStub(DiagramMeta meta) : base(StringUtils.Slugify($"{meta.Key} {meta.Title}"))
        {
            Meta = meta;
        }

        public DiagramMeta Meta { get; }

        protected override async Task UpdateDataModel(IZContext context, Diagram data, bool isInsert)
        {
            await base.UpdateDataModel(context, data, isInsert);
            data.Title = Meta.Title;
            // A blank or whitespace key gives a diagram with no key, stored as 0.
            data.KeySignature = string.IsNullOrWhiteSpace(Meta.Key) ? null : new KeySignature(Meta.Key);
            data.Styles = DiagramStyle.Keyboard | DiagramStyle.NoteNames;
            // Null notes give no notes, and repeated spaces are skipped.
            var words = (Meta.Notes ?? "").Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            data.Notes = words.Select((word, i) =>
            {
                // A word must be a letter A–G in either case, then any #, b or x marks, then
                // digits for the octave. For example, "G#5" gives name "G#" and octave 5. Any
                // other word throws, ending the whole update.
                var match = NoteRegex.Match(word);
                if (!match.Success) throw new System.ArgumentException($"Diagram {data.Id}: '{word}' is not a note");
                var name = NoteProperNames.Parse(match.Groups["name"].Value).note;
                // Each note's id is the diagram id with the word's position as the child part, so
                // "E5 G#5 B5" gives children 0, 1 and 2.
                return new DiagramNote
                {
                    Context = context,
                    Id = ModelId.CreateChildId(data.Id, i.ToString()),
                    Diagram = data,
                    DiagramId = data.Id,
                    NoteLetter = name.ToNoteLetter(),
                    Accidental = AccidentalSymbols.FromSemitones(name.GetAlter()),
                    NoteOctave = ushort.Parse(match.Groups["octave"].Value),
                };
            }).ToList();
        }
    }
}
