/*
 * Builds one QuestionNoteController per chord of an attempt from a template and can play them in
 * order or reveal all of them. RenderData rebuilds the elements, child controllers and note list
 * from scratch on every call.
 */
using System.Collections.Generic;
using System.Threading;
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;

namespace Pages.Play.Chordle
{
    public class QuestionController : TuneUiItemController<ChordleAttempt>
    {
        private readonly VisualTreeAsset _template;
        private readonly List<QuestionNoteController> _notes = new List<QuestionNoteController>();

        public QuestionController(ChordleAttempt attempt, VisualElement root, VisualTreeAsset noteTemplate) :
            base(attempt.Context, root)
        {
            _template = noteTemplate;
            // ItemData supplies the chords that RenderData turns into rows.
            ItemData = attempt;
        }

        public void Update(decimal dt)
        {
        }

        public async UniTask PlayAll(CancellationToken cancel)
        {
            // Waits one player-loop step before the first chord plays.
            await UniTask.Yield();
            foreach (var note in _notes)
            {
                // This check runs before each chord, so cancellation or disposal stops the
                // sequence before the next chord, not part-way through the current one.
                if (IsDisposed || cancel.IsCancellationRequested) break;
                await note.Play(cancel);
            }
        }

        public void OnCompleted()
        {
            foreach (var note in _notes) note.OnCompleted();
        }

        public override void RenderData()
        {
            base.RenderData();
            // Elements, controllers and the list are cleared together, so repeated renders do not
            // duplicate rows.
            VisualElements.RemoveAllChildren(Root);
            RemoveAllControllers<QuestionNoteController>();
            _notes.Clear();

            if (ItemData == null) return;
            for (var j = 0; j < ItemData.Chords.Count; j++)
            {
                var chord = ItemData.Chords[j];
                var vitem = _template.Instantiate();
                // Each instance's contentContainer is both the controller's root and the child
                // added, so the row order, the _notes order and the playback order all match the
                // chord order.
                _notes.Add(AddController(new QuestionNoteController(ItemData, chord, vitem.contentContainer)));
                Root.Add(vitem.contentContainer);
            }
        }
    }
}
