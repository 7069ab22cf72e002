/*
 * Lists the exercise songs of the library's exercises seed or, when the link names a song, that
 * song's exercises. Choosing a song navigates to its page, and a score card fetches that score and
 * plays it.
 */
using System.Linq;
using Components.CardGrid;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Lib.Behaviours;
using Pages.Play.MusicLib.Stubs;
using Veldetro.Core;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Exercises;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Seeds.Stubs;
using UnityEngine.UIElements;

namespace Pages.Exercises
{
    /// <summary>
    /// The exercises: "exercises" lists the exercise songs of the library, "exercises/SONG" a song's scores by key;
    /// a score's card plays it.
    /// </summary>
    public class ExercisesScreen : TuneScreen, IDataControllerFactory<ScoreStub, CardItemController<ScoreStub>>
    {
        private SongStubListController _songs;
        private SongExercisesController _songExercises;

        public override TuneSitePage Page => Tune.Sitemap.GetPage<ExercisesPage>();

        public override bool RequiresInstruments => true;

        public CardItemController<ScoreStub> CreateController(ScoreStub data) => new(Context, data, OnSelectedScore);

        protected override void InflateUI()
        {
            _songs = AddController(new SongStubListController(Context, Q<ListView>("songs"), OnSelectedSong));
            _songExercises = AddController(new SongExercisesController(this, Q<VisualElement>("songExercises")));
        }

        public override async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            // The base call activates the screen and launches any playable in the link's hash
            // before the lists are filled.
            await base.HandleDeepLink(link, isWebNav);
            var songs = TuneLib.ExercisesSeed.Stubs;
            _songs.Items = songs;
            _songs.RenderData();
            // The second link part is the song id: "SONG" for "exercises/SONG", and null for plain
            // "exercises".
            _songExercises.ItemData = songs.FirstOrDefault(s => s.ItemId == link.Parts.ElementAtOrDefault(1));
            // Exactly one of the two views is visible: the song's exercises when a song matched,
            // else the song list.
            _songExercises.IsVisible = _songExercises.ItemData != null;
            _songs.IsVisible = _songExercises.ItemData == null;
        }

        private void OnSelectedSong(SongStub song)
        {
            _songs.ClearSelection();
            Navigator.OpenPage<ExercisesPage>(song.ItemId);
        }

        private void OnSelectedScore(ScoreStub stub)
        {
            PlayExercise(stub).Forget();
        }

        private async UniTask PlayExercise(ScoreStub stub)
        {
            // Requests the score by the stub's id in the Score format; a failed request ends this
            // task before anything plays.
            var score = await ZContexts.BeginRequest<SongsQuery>(Context).GetScore(stub.ItemId).Execute(ApiFormat.Score);
            await Tune.AppFlow.Play.PlayScore(this, score);
        }
    }
}
