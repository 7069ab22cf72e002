/*
 * Acts as a pooled container for engravings. It holds the pooled prefabs for each kind of child
 * renderer, along with the style, grade and beat range it carries. Clearing for a new beat range
 * walks the active pooled child containers recursively.
 */
using Lib;
using Lib.Behaviours;
using Lib.Utils;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Time;
using UnityEngine;

namespace Pages.Play.Engraving {
    public class MusicRenderer : TuneBehaviour, IPoolablePrefab, IEngravedContainer {
        [PooledPrefab] public MusicRenderer containerPrefab;
        [PooledPrefab] public GlyphRenderer glyphPrefab;
        [PooledPrefab] public EngravedLineRenderer linePrefab;
        [PooledPrefab] public NoteTimingRenderer timingPrefab;
        [PooledPrefab] public EngravedPathRenderer pathPrefab;
        [PooledPrefab] public EngravedTextRenderer textPrefab;
        [PooledPrefab] public ExtraNoteRenderer extraNotePrefab;
        [PooledPrefab] public FadeRenderer fadePrefab;

        public EngravingStyle Style { get; set; }
        public GradedObject Grade { get; set; }
        public IConstrainedBeatSpan BeatRange { get; set; }

        /// <summary>
        /// Only nested containers are visited here; glyph, text and other child renderers are not
        /// touched by this call.
        /// </summary>
        public void HideForNewBeatRange(BeatRange range) {
            foreach (var child in this.GetActivePooledObjects<MusicRenderer>()) {
                child.HideForNewBeatRange(range);
            }
        }
    }
}
