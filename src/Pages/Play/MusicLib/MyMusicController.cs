/*
 * Shows the user's own scores in a list, filters them through a search form and plays a score when
 * it is picked. The constructor attaches the upload, list and search child controllers.
 * LoadMyScores fetches the scores and renders them, and a search result also triggers a render.
 * Selecting a list item fetches that score by Id and plays it.
 */
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Lib.Behaviours;
using Pages.Account.UserSettings.Search;
using Pages.Play.MusicLib.Stubs;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using UnityEngine.UIElements;

namespace Pages.Play.MusicLib
{
    public class MyMusicController : TuneUiController
    {
        private readonly ScoreListController _listController;
        private readonly SearchMusicFormController _searchController;
        private UploadMusicController _uploadMusicController;
        private List<Score> _myScores = new();
        private IPlayBehaviourDelegate _del;

        public MyMusicController(IPlayBehaviourDelegate del, VisualElement root) : base(del.Context, root)
        {
            _del = del;
            _uploadMusicController = AddController(new UploadMusicController(this, Q<Button>("uploadStartBtn")));
            _listController = AddController(new ScoreListController(Context, Q<ListView>("scoreList"), OnSelectedScore));
            _searchController = AddController(new SearchMusicFormController(Context, Root, OnSearching));
        }

        public async UniTask LoadMyScores()
        {
            // Until this runs, _myScores is the empty list set at construction, so the list shows
            // nothing unless there are search results.
            _myScores = await ZContexts.BeginRequest<SongsQuery>(Context).MyScores().Execute();
            RenderData();
        }

        public override void RenderData()
        {
            // When there are no search results, the list shows the loaded scores.
            _listController.Items = _searchController?.Results ?? _myScores;
            _listController.RenderData();
        }

        /// <summary>
        /// The passed list is ignored; RenderData reads the search controller's Results instead.
        /// </summary>
        private void OnSearching(List<Score> scores)
        {
            RenderData();
        }

        private async UniTask PlayScore(Score score)
        {
            // The score is fetched again by Id in ApiFormat.Score before it is played.
            score = await ZContexts.BeginRequest<SongsQuery>(Context).GetScore(score.Id).Execute(ApiFormat.Score);
            await Tune.AppFlow.Play.PlayScore(_del, score, InstrumentType.Piano);
        }

        private void OnSelectedScore(Score score)
        {
            _listController.Root.ClearSelection();
            // Forget starts the fetch and playback without awaiting them, so this handler returns
            // at once.
            PlayScore(score).Forget();
        }
    }
}
