/*
 * Play visualization that turns engraving requests into pooled Unity renderers. EngraveContainer
 * builds the MusicRenderer tree, rooted at MusicContainer, and the glyph, line, path and text
 * methods spawn a renderer under the container given in the options, keyed by its shape id, then
 * let it draw itself. Each request returns null while the app is not running, is wrapped in a
 * profiling scope, and apart from containers catches and logs exceptions and returns null. All
 * pools are freed when a new attempt begins.
 */
using System;
using Cysharp.Threading.Tasks;
using Lib;
using Lib.Behaviours;
using Lib.Utils;
using Pages.Play.Engraving;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;
using Zenject;
using IZ.Core.Contexts;
using IZ.Core.Utils.Drawing;
using UnityEngine;
using Logger = Serilog.Core.Logger;

namespace Pages.Play.InfiniteScroll {
    public class InfiniteScrollViz : PlayVisualization, IPoolablePrefab {
        public InfiniteScrollContainer MusicContainer;
        public SpriteRenderer BackgroundRenderer;

        /// <summary>
        /// Zenject calls this method after construction to supply the UI.
        /// </summary>
        [Inject]
        public void Constructor([Inject] InfiniteScrollUI ui) {
            Ui = ui;
        }

        protected InfiniteScrollUI Ui { get; private set; }
        protected override ZPoint ContentOffset => new ZPoint(0, 0);

        protected override void UpdateUI() {
            base.UpdateUI();
        }

        /// <summary>
        /// The base handler runs first; clearing the pools afterwards drops every renderer spawned
        /// for the previous attempt.
        /// </summary>
        public async override IZ.Core.Utils.ZTask OnAttemptBeginning(Grader grader, GradedAttempt attempt) {
            await base.OnAttemptBeginning(grader, attempt);
            MusicContainer.FreeAllPools();
        }

        public override IEngravedContainer EngraveContainer(EngravingStyle style, string uuid, ZPoint pos, ZSize size, IConstrainedBeatSpan range, IEngravedContainer existing, IEngravedContainer parentContainer, GradedObject grade) {
            if (!TuneUnity.Singleton.IsRunning) return null;
            using var _ = Context.App.Profile("EngraveContainer");

            // Only a container with no parent becomes Root and hangs off MusicContainer; nested
            // containers are spawned under their parent MusicRenderer.
            var isRoot = parentContainer == null;
            MonoBehaviour parent = isRoot ? MusicContainer : parentContainer as MusicRenderer;
            // The setup callback copies style, grade and beat range onto the renderer and places
            // it with its lower-left corner at pos, sized to size.
            return parent.SpawnPooledObject<MusicRenderer>(uuid, mr => {
                mr.Style = style;
                mr.Grade = grade;
                mr.BeatRange = range;
                if (isRoot) Root = mr;

                var localPos = new Vector3(pos.X, pos.Y, 0);
                var rect = mr.GetRectTransform();
                rect.PositionLowerLeft(localPos);
                rect.SetRectSize(new Vector2(size.Width, size.Height));
            });
        }

        private void EngraveTiming(EngraverOptions opts, GradedNote note) {
            // A note tied to the previous note gets no timing renderer.
            if (NoteFlags.IsTiedToPriorNote(note.ExpectedNote.Flags)) return;
            // The "-grade" suffix keeps this id apart from the plain ShapeId the note's own glyph
            // is spawned with.
            var rend = (opts.Container as MusicRenderer).SpawnPooledObject<NoteTimingRenderer>(opts.ShapeId + "-grade");
            rend.Engrave(Grader, opts, note);
        }

        public override IEngravedGlyph EngraveGlyph(EngraverOptions opts, GlyphName glyphName) {
            if (!TuneUnity.Singleton.IsRunning) return null;
            using var _ = Context.App.Profile("EngraveGlyph");

            try {
                // Timing feedback is drawn only when WaitForMe is off, the glyph is a note, and
                // the graded note has at least one hit.
                if (!Grader.CurrentAttempt.Options.WaitForMe && opts.Style == EngravingStyle.Note &&
                    opts.Grade is GradedNote gradedNote && gradedNote.NotesHit > 0) {
                    EngraveTiming(opts, gradedNote);
                }

                // A GlyphRenderer already passed in opts.Engraved is reused and drawn again;
                // otherwise a new one is spawned under the container.
                var rend = opts.Engraved as GlyphRenderer ??
                           (opts.Container as MusicRenderer).SpawnPooledObject<GlyphRenderer>(opts.ShapeId);
                return rend.Engrave(opts, glyphName);
            }
            catch (Exception ex) {
                // The exception is logged with the glyph name and options and not rethrown; the
                // caller receives null.
                ZContexts.Error(Log, ex, "[VIZ] Glyph {glyphName} {@opts}", glyphName, opts);
                return null;
            }
        }

        public override IEngravedLine EngraveLine(EngraverOptions opts) {
            if (!TuneUnity.Singleton.IsRunning) return null;
            using var _ = Context.App.Profile("EngraveLine");

            try {
                return (opts.Container as MusicRenderer).SpawnPooledObject<EngravedLineRenderer>(opts.ShapeId)
                    .Engrave(opts);
            }
            catch (Exception ex) {
                ZContexts.Error(Log, ex, "[VIZ] Line -> {@opts}", opts);
                return null;
            }
        }

        /// <summary>
        /// EngravedPathRenderer rasterizes the path into its own sprite on each call.
        /// </summary>
        public override IEngravedPath EngravePath(EngraverOptions opts, ZPath path) {
            if (!TuneUnity.Singleton.IsRunning) return null;
            using var _ = Context.App.Profile("EngravePath");

            try {
                return (opts.Container as MusicRenderer).SpawnPooledObject<EngravedPathRenderer>(opts.ShapeId)
                    .Engrave(opts, path);
            }
            catch (Exception ex) {
                // Path failures are logged under the "[PATH]" tag rather than "[VIZ]".
                ZContexts.Error(Log, ex, "[PATH] Line -> {@opts}", opts);
                return null;
            }
        }

        public override IEngravedText EngraveText(EngraverOptions opts, string text) {
            if (!TuneUnity.Singleton.IsRunning) return null;
            using var _ = Context.App.Profile("EngraveText");

            try {
                return (opts.Container as MusicRenderer).SpawnPooledObject<EngravedTextRenderer>(opts.ShapeId)
                    .Engrave(opts, text);
            }
            catch (Exception ex) {
                ZContexts.Error(Log, ex, "[VIZ] Text {text} -> {@opts}", text, opts);
                return null;
            }
        }
    }
}
