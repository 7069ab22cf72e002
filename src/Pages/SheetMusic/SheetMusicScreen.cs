/*
 * A web page screen for sheet music that keeps the deep link it was opened with. The play button
 * shows only when the link has at least three parts, and pressing it hands parts 1 and 2 to the
 * app flow to play that song.
 */
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.SheetMusic;
using UnityEngine.UIElements;

namespace Pages.SheetMusic
{
    /// <summary>
    /// The sheet music pages: "sheet-music/ARTIST/SONG" shows the song's web page, and its play button plays the song.
    /// </summary>
    public class SheetMusicScreen : WebPageScreen
    {
        private Button _playBtn;
        private TuneDeepLink _link;

        public override TuneSitePage Page => Tune.Sitemap.GetPage<SheetMusicPage>();

        public override bool RequiresInstruments => true;

        /// <summary>
        /// With no link the null-propagated comparison is false, so the button stays hidden.
        /// </summary>
        private bool HasSong => _link?.Parts.Length >= 3;

        public override async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            // Stored before the base handling so the RenderData that follows sees the new link.
            _link = link;
            await base.HandleDeepLink(link, isWebNav);
            RenderData();
        }

        protected override void InflateUI()
        {
            base.InflateUI();
            _playBtn = Q<Button>("playBtn");
            AddButtonCallback(_playBtn, () => PlaySheetMusic().Forget());
        }

        protected override void RenderData()
        {
            base.RenderData();
            _playBtn.SetDisplayVisible(HasSong);
        }

        private async UniTask PlaySheetMusic()
        {
            // Does nothing when the current link names no song.
            if (!HasSong) return;
            await Tune.AppFlow.Play.PlaySheetMusic(this, _link.Parts[1], _link.Parts[2]);
        }
    }
}
