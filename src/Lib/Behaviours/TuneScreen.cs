using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Pages.Play;
using Pages.WebPages;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;
using Veldetro.Core.Lessons;
using Veldetro.Core.Sitemap;

namespace Lib.Behaviours
{
    /// <summary>
    /// A screen of the app: shows one page of the sitemap, opened by a deep link; plays what the link's hash names.
    /// </summary>
    public abstract class TuneScreen : TuneUiBehaviour, IWebPageControllerDelegate, IPlayBehaviourDelegate
    {
        private TuneDeepLink _deepLink;

        public abstract TuneSitePage Page { get; }

        public TuneSiteCategory Category => Page.Category;

        public virtual bool ShouldChangeUrl => true;

        public virtual bool ShouldSavePageDeeplink => true;

        public virtual bool RequiresInstruments => false;

        public bool LoginRequired => Page.LoginRequired;

        public bool AdminRequired => Page.AdminRequired;

        protected override bool DefaultHidden => true;

        /// <summary>The deep link the screen shows: the one it was opened with, else its page's.</summary>
        public virtual TuneDeepLink GetCurrentDeepLink() => _deepLink ?? Page.GetTuneDeepLink();

        /// <summary>Shows the deep link (inflating the screen first), then launches the playable of its hash.</summary>
        public virtual async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            _deepLink = link;
            await Activate();
            await ShowDeepLink(link);
            LaunchDeepLinkHash(link).Forget();
        }

        protected virtual UniTask ShowDeepLink(TuneDeepLink link) => UniTask.CompletedTask;

        protected virtual async UniTask LaunchDeepLinkHash(TuneDeepLink deepLink)
        {
            if (deepLink.PlayableId != null)
                await PlayPlayableId(deepLink.PlayableId);
        }

        public virtual UniTask PlayPlayableId(string playableId) => Tune.AppFlow.Play.PlayPlayable(this, playableId);

        public UniTask<bool> PlayChallenges(LessonChallenge[] challenges) => Tune.AppFlow.Play.PlayChallenge(this, challenges);

        //- IPlayBehaviourDelegate -------------------

        public virtual void OnBeginningToPlay(IPlayableTrainer trainer)
        {
            IsHidden = true;
        }

        public virtual void OnPlayFinished()
        {
            Tune.AppFlow.OnReturnedToScreenAfterPlaying(this);
        }

        //- IWebPageControllerDelegate -------------------

        public virtual void OnWebPageRedirect(string path)
        {
            ZContexts.Information(Log, "[SCREEN] {screen} redirected to {path}", GetType().Name, path);
            _deepLink = TuneDeepLink.FromPath(Context, path) ?? _deepLink;
        }
    }
}
