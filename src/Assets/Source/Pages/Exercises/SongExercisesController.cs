/*
 * Shows the score exercises of one song as a card grid, filtered by a key signature picker that
 * starts at C major. Rendering and changing the key both rebuild the grid from the song's score
 * stubs; the back button returns to the exercises page, and Dispose detaches both handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Components.CardGrid;
using Components.Music;
using Lib.Behaviours;
using Lib.UI;
using Pages.Exercises;
using Veldetro.Core.Sitemap.Exercises;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Seeds.Stubs;
using Veldetro.Core.Sounds.Notes;
using UnityEngine;
using UnityEngine.UIElements;



namespace Pages.Exercises
{
    public class SongExercisesController : TuneUiItemController<SongStub>
    {
        private KeySignatureController _keySignatureController;
        private readonly ExercisesScreen _exercisesScreen;
        private readonly Button _backBtn;
        private readonly Label _headerLbl;
        private readonly CardGridController<ScoreStub> _scoreSections;
        private List<Score> _scores = new();

        public SongExercisesController(ExercisesScreen screen, VisualElement root) : base(screen.Context, root)
        {
            _exercisesScreen = screen;
            _backBtn = Q<Button>("backBtn");
            _headerLbl = Q<Label>("headerLbl");
            _scoreSections = new CardGridController<ScoreStub>(screen, Q<ListView>("scores"));
            _keySignatureController =
                new KeySignatureController(Context, Q<VisualElement>("keySignature"),
                    new KeySignature(NoteProperName.C, SongKeyMode.Major));
            // The listener is removed again in Dispose, so the picker stops driving this
            // controller once it is disposed.
            _keySignatureController.OnKeySignatureChanged.AddListener(OnKeyChange);
            _backBtn.clicked += OnClickedBack;
        }

        private void OnClickedBack()
        {
            Navigator.OpenPage<ExercisesPage>();
        }

        public override void RenderData()
        {
            base.RenderData();
            LoadExercises();
        }

        private void LoadExercises()
        {
            // A score stays when no key is selected or when any of its parts has an equal key
            // signature; e.g. with C major chosen, a score whose parts are all in G major is
            // dropped. With no song data the grid gets an empty array.
            _scoreSections.SetItems(ItemData?.Scores.Where(s => _keySignatureController.CurrentKeySignature == null || s.Parts.Any(p => p.KeySignature.Equals(_keySignatureController.CurrentKeySignature))).ToArray() ?? new ScoreStub[0]);
            // The header falls back to an empty string when there is no song data.
            _headerLbl.text = ItemData?.Title ?? "";
            _backBtn.SetDisplayHidden(false);
        }

        private void OnKeyChange(KeySignature keySignature)
        {
            LoadExercises();
        }

        public override void Dispose()
        {
            base.Dispose();
            _keySignatureController.OnKeySignatureChanged.RemoveListener(OnKeyChange);
            _backBtn.clicked -= OnClickedBack;
        }
    }
}
