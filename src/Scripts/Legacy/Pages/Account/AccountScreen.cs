/*
 * Builds the account screen's tabs from the "tabs" TabView and pairs each tab with a settings
 * sub-page controller. InflateUI matches each tab by element name. It drops the speakers, voice
 * and video tabs when Tune.AudioVideo reports no matching device collection, and registers a
 * controller for every tab it keeps. Each controller is both added as a sub-page and kept in
 * _tabControllers. The screen also exposes each controller through a property.
 * AccountScreenSubPageController is the shared base that gives every account sub-page a typed
 * back-reference to this screen and its tab index.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Navigation;
using Lib.Behaviours;
using Microsoft.Extensions.DependencyInjection;
using Pages.Account.HardwareSettings.Instruments;
using Pages.Account.HardwareSettings.Speakers;
using Pages.Account.HardwareSettings.Video;
using Pages.Account.HardwareSettings.Voice;
using Pages.Account.UserSettings;
using Pages.Account.UserSettings.Search;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Account;
using Veldetro.Core.Sitemap.Auths;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using UnityEngine.UIElements;

namespace Pages.Account
{
    public class AccountScreen : TuneTabScreen<AccountSubPage>
    {
        public override TuneSitePage<AccountSubPage> SitePage => Tune.Sitemap.GetPage<AccountPage>();

        public override bool RequiresInstruments => true;
        /// <summary>
        /// Each controller property stays null when its tab is absent from the layout or was
        /// removed because the matching device collection is null.
        /// </summary>
        public MyAccountController Me { get; private set; }
        public InstrumentSettingsController Instruments { get; private set; }
        public SpeakerSettingsController Speakers { get; private set; }
        public VoiceSettingsController Voice { get; private set; }

        public VideoSettingsController Video { get; private set; }

        protected override void InflateUI()
        {
            var views = LoadTabView(Q<TabView>("tabs"));
            foreach (var t in views)
            {
                // The index is read before any removal, so a controller keeps the position its tab
                // had in the loaded TabView.
                var idx = t.tabIndex;
                if (t.name == "speakersTab")
                {
                    // A null speaker collection hides the tab entirely instead of showing an empty
                    // settings page. The voice and video branches below follow the same rule for
                    // microphones and video.
                    if (Tune.AudioVideo.Speakers == null)
                        _tabView.contentContainer.Remove(t);
                    else
                        _tabControllers.Add(AddSubPage(Speakers = new SpeakerSettingsController(this, (Q<VisualElement>("speakersContainer")), idx)));
                    continue;
                }
                if (t.name == "voiceTab")
                {
                    if (Tune.AudioVideo.Microphones == null)
                        _tabView.contentContainer.Remove(t);
                    else
                        _tabControllers.Add(AddSubPage(Voice = new VoiceSettingsController(this, (Q<VisualElement>("voiceContainer")), idx)));
                    continue;
                }

                if (t.name == "videoTab")
                {
                    if (Tune.AudioVideo.Video == null)
                        _tabView.contentContainer.Remove(t);
                    else
                        _tabControllers.Add(AddSubPage(Video = new VideoSettingsController(this, Q<VisualElement>("videoContainer"), idx)));
                    continue;
                }
                // The user and instruments tabs never depend on device availability, so whenever
                // they appear in the layout they always get a controller.
                if (t.name == "userTab")
                {
                    _tabControllers.Add(AddSubPage(Me = new MyAccountController(this, Q<VisualElement>("userContainer"), idx)));
                    continue;
                }
                
                if (t.name == "instrumentsTab")
                {
                    // Unlike the other tabs, the instruments controller takes two elements: the
                    // list container and a separate "instrumentConfig" element.
                    _tabControllers.Add(AddSubPage(Instruments = new InstrumentSettingsController(this, 
                        Q<VisualElement>("instrumentsContainer"), Q<VisualElement>("instrumentConfig"), idx)));
                    continue;
                }
                // A tab with an unrecognised name is logged but left in the TabView, without a
                // controller.
                ZContexts.Warning(Log, "[TABS] unknown account tab {tab}", t.name);
            }
        }
    }

    public class AccountScreenSubPageController<T> : TuneScreenSubPageController<T>, ITabController where T : AccountSubPage
    {
        protected readonly AccountScreen _accountScreen;

        public int TabIndex { get; set; }

        /// <summary>
        /// A tabIndex of -1 is the default when the caller passes no tab position.
        /// </summary>
        protected AccountScreenSubPageController(AccountScreen screen, VisualElement root, int tabIndex = -1) : base(screen, root)
        {
            _accountScreen = screen;
            TabIndex = tabIndex;
        }
    }

}
