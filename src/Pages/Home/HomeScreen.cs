/*
 * Shows the player's music and, after each deep link is handled, loads their uploaded scores when
 * they are logged in.
 */
using System;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Pages.Play.MusicLib;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Home;
using UnityEngine.UIElements;

namespace Pages.Home
{
    /// <summary>The start page: the player's music (their uploaded scores, to play, and the search of scores).</summary>
    public class HomeScreen : TuneScreen
    {
        private MyMusicController _myMusic;

        public override TuneSitePage Page => Tune.Sitemap.GetPage<HomePage>();

        public override bool RequiresInstruments => true;

        protected override void InflateUI()
        {
            _myMusic = AddController(new MyMusicController(this, Q<VisualElement>("myMusic")));
        }

        public override async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            // The base call activates the screen before the scores are loaded into it.
            await base.HandleDeepLink(link, isWebNav);
            // Guests get the screen without the score list, and no request is made.
            if (!Tune.IsLoggedIn()) return;
            try
            {
                await _myMusic.LoadMyScores();
            }
            catch (Exception e)
            {
                // A failed load is only logged, so handling the link still completes.
                ZContexts.Warning(Log, e, "[HOME] could not load my scores");
            }
        }
    }
}
