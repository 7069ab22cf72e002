/*
 * Create-music screen that shows either an embedded web page or the piano chord finder, never both
 * at once. A private flag records whether the finder is open: playing or launching the playable id
 * "piano-chord-finder" sets it, and a deep link naming any other playable id clears it.
 * SetCurrentSubPageVisible reads only that flag to toggle the two controllers.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using Lib;
using Lib.Behaviours;
using Pages.Play;
using Pages.WebPages;
using Serilog;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.CreateMusic;
using UnityEngine.UIElements;



namespace Pages.CreateMusic
{
    public class CreateScreen : TuneScreen<CreateMusicSubPage>
    {

        /// <summary>
        /// Used both as the UI element name for the finder and as the playable id that opens it.
        /// </summary>
        public const string PianoChordFinder = "piano-chord-finder";
        private PianoChordFinderController _pianoChordFinder;
        private WebPageController _webPageController;
        private bool _pianoChordFinderOpen = false;

        public override TuneSitePage<CreateMusicSubPage> SitePage => TuneUnity.Singleton.Sitemap.GetPage<CreateMusicPage>();
        public override bool RequiresInstruments => true;

        protected override void InflateUI()
        {   
            _pianoChordFinder = new PianoChordFinderController(Context, Q<VisualElement>(PianoChordFinder));
            _webPageController = new WebPageController(this, Q<VisualElement>("web"));
        }

        public override async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            // The flag is cleared before the base handling and the web page load, so a link to
            // anything else leaves the web view selected when visibility is next applied.
            if(_pianoChordFinderOpen && link.PlayableId != PianoChordFinder)
            {
                _pianoChordFinderOpen = false;
            }
            await base.HandleDeepLink(link, isWebNav);
            // Every handled link also loads its path into the web page controller, including links
            // that keep the finder visible.
            await _webPageController.LoadWebPage(link.Path);
        }

        public override async UniTask PlayPlayableId(string playableId)
        {
            if(playableId == PianoChordFinder)
            {
                OpenPianoChordFinder(null);
            }
            else
            {
                await base.PlayPlayableId(playableId);
            }
        }

        /// <summary>
        /// Replaces the base visibility logic entirely; the deep link argument is not read and may
        /// be null, as when called from PlayPlayableId.
        /// </summary>
        protected override void SetCurrentSubPageVisible(TuneDeepLink deepLink)
        {
            if (_pianoChordFinderOpen)
            {
                _pianoChordFinder.IsVisible = true;
                _webPageController.IsVisible = false;
            } else
            {
                _pianoChordFinder.IsVisible = false;
                _webPageController.IsVisible = true;
            }
        }

        private void OpenPianoChordFinder(TuneDeepLink link)
        {
            _pianoChordFinderOpen = true;
            SetCurrentSubPageVisible(link);
        }

        protected override async UniTask LaunchDeepLinkHash(TuneDeepLink deepLink)
        {
            if(deepLink.PlayableId == PianoChordFinder)
            {
                OpenPianoChordFinder(deepLink);
            }
            else
            {
                await base.LaunchDeepLinkHash(deepLink);
                return;
            }
        }

    }
}
