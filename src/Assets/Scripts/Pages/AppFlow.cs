/*
 * Coordinates app-wide pause state and page navigation. Each PauseSource is a bit in PauseState:
 * SetPausedBy flips one bit, stops or restarts the app uptime stopwatch from the combined state,
 * and raises PauseStateUpdate. Zenject calls Constructor to hand over the UI managers, and
 * AwaitConstruction waits for that before callers use them. OpenStartupPage picks a start link and
 * opens it through OpenLink, which retries with the root fallback page on failure. OpenLink calls
 * OpenDeepLink, which waits for app start, lets Play refuse to quit, routes the link to a screen
 * by category, and hides Play and the side menu.
 */
using System;
using Audio.Midi.VirtualKeyboard;
using Components.AppBar;
using Components.Pausing;
using Components.Popups;
using Components.Screens;
using Components.SideMenu;
using Components.Splash;
using Components.Toasts;
using Cysharp.Threading.Tasks;
using Lib;
using Lib.Behaviours;
using Pages.Play;
using Pages.Play.Prompts;
using Serilog;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Auths;
using Veldetro.Core.Songs;
using Veldetro.Core.Users;
using Veldetro.Midi.Recording;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UIElements;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Navigation;
using IZ.Core.Observability.Logging;

namespace Pages
{
    public class AppFlow : TuneBehaviour
    {
        public PauseSource PauseState { get; private set; }

        /// <summary>
        /// True only when every bit of source is set, so passing a combination of sources asks
        /// whether all of them are pausing, not whether any is.
        /// </summary>
        public bool IsPausedBy(PauseSource source)
        {
            return (PauseState & source) == source;
        }

        public void SetPausedBy(PauseSource source, bool isPaused)
        {
            // Kept so the event can report the state from before this call.
            var old = PauseState;
            if (isPaused)
            {
                PauseState |= source;
            }
            else
            {
                PauseState &= ~source;
            }

            var watch = Tune.App.Uptimer;
            // The uptime stopwatch runs only while the combined state is not paused. The IsRunning
            // checks leave it as it is when repeated calls give the same result.
            if (PauseSources.IsPaused(PauseState))
            {
                if (watch.IsRunning)
                {
                    watch.Stop();
                }
            }
            else if (!watch.IsRunning)
            {
                watch.Start();
            }

            // Raised on every call, even when the bit was already in the requested state and
            // PauseState did not change.
            PauseStateUpdate.Invoke(PauseState, source, old);
        }
        /// <summary>
        /// The arguments are the new state, the source passed to SetPausedBy, and the previous
        /// state.
        /// </summary>
        public UnityEvent<PauseSource, PauseSource, PauseSource> PauseStateUpdate =
            new UnityEvent<PauseSource, PauseSource, PauseSource>();
        [SerializeField] public SplashScreen SplashScreen;

        public UnityEngine.UIElements.VisualTreeAsset SelectInstrumentPromptTemplate;

        private AppBarUI _appBar;
        private SideMenuController _sideMenu;
        public Components.Splash.LoadingScreen LoadingScreen { get; private set; }
        public ToastManager Toasts { get; private set; }
        public PopupManager Popups { get; private set; }
        public ScreenManager Screens { get; private set; }
        public PlayBehaviour Play;
        private TuneSitemap Sitemap => Tune.Navigator.Sitemap;
        private VirtualKeyboardUI _virtualKeyboard;

        /// <summary>
        /// Throws instead of returning null when no keyboard UI was injected or the injected UI has
        /// no keyboard.
        /// </summary>
        public VirtualKeyboardController VirtualKeyboard => _virtualKeyboard?.Keyboard ??
                                                            throw new ArgumentNullException(nameof(VirtualKeyboard));

        /// <summary>
        /// Play wins while its component is active and enabled. Otherwise this is the screen
        /// manager's current screen, which OpenDeepLink sets to null for unhandled categories.
        /// </summary>
        public MonoBehaviour CurrentContent => Play.isActiveAndEnabled ? Play : Screens.CurrentScreen;

        void Awake()
        {
            // The splash covers startup until OpenStartupPage has opened the first page and hides
            // it.
            SplashScreen.gameObject.SetActive(true);
        }
        
        public void OnReturnedToScreenAfterPlaying(TuneScreen screen)
        {
            screen.IsVisible = true;
            Screens.SetCurrentScreen(screen);
            _appBar.RestoreDefaultTitle();
        }

        /// <summary>
        /// Zenject method injection. _appBar being set doubles as the sign that this has run, which
        /// AwaitConstruction relies on.
        /// </summary>
        [Zenject.Inject]
        public void Constructor(AppBarUI appBarUI,
            LoadingScreen loadingScreen,
            PopupManager popupManager,
            SideMenuController sideMenu,
            ToastManager toastManager,
            PlayBehaviour playBehaviour,
            VirtualKeyboardUI virtualKeyboard,
            ScreenManager screenManager)
        {
            _appBar = appBarUI;
            Popups = popupManager;
            _sideMenu = sideMenu;
            Play = playBehaviour;
            Screens = screenManager;
            LoadingScreen = loadingScreen;
            Toasts = toastManager;
            _virtualKeyboard = virtualKeyboard;
        }

        public async UniTask AwaitConstruction()
        {
            if (_appBar != null) return;
            ZContexts.Information(Log, "[AF] awaiting construction...");
            // Polls the condition until injection has assigned the app bar.
            await UniTask.WaitUntil(() => _appBar != null);
        }

        public async UniTask OpenStartupPage()
        {
            ZContexts.Information(Log, "[DL] opening start page...");
            await OpenLink(DefaultStartupLink);
            SplashScreen.gameObject.SetActive(false);
            // The warning is shown after the first page opens, whether or not that page was the
            // email confirmation page.
            if (EmailConfirmationRequired)
            {
                Toasts.ShowWarning("Confirm Email", "Please confirm your email address.");
            }
        }

        /// <summary>
        /// False when no user is signed in.
        /// </summary>
        private bool EmailConfirmationRequired => Tune.Me.CurrentUser?.Role == ZUserRole.Unconfirmed;

        /// <summary>
        /// Priority order: the email confirmation page for unconfirmed users, then the saved
        /// restore link, then the root page with an empty path.
        /// </summary>
        private TuneDeepLink DefaultStartupLink => GetForcedStartupLink() ?? Tune.Me.Prefs.RestoreLink ?? GetFallbackStartupLink();

        public TuneDeepLink GetFallbackStartupLink()
        {
            return TuneDeepLink.FromPath(Context, "");
        }

        public UniTask Ready()
        {
            return UniTask.CompletedTask;
        }

        private TuneDeepLink GetForcedStartupLink()
        {
            if (!EmailConfirmationRequired) return null;
            return Sitemap.GetPage<AuthPage>().GetSubPage<ConfirmEmailAuthPage>().GetTuneDeepLink();
        }

        public async UniTask OpenLink(TuneDeepLink deepLink = null, bool isWebNav = false)
        {
            // A null link does nothing.
            if (deepLink == null) return;
            var link = deepLink;
            try
            {
                await OpenDeepLink(link, isWebNav);
            }
            catch (Exception e)
            {
                var fallback = GetFallbackStartupLink();
                // If the fallback itself failed, matched either by equality or by producing the
                // same URL, only an error is logged, so the retry below does not repeat. Any other
                // failing link records the fallback's path as the restore link and then opens the
                // fallback once.
                if (link.Equals(fallback))
                    ZContexts.Error(Log, e, "[FLOW] fallback deep-link failed! {dl}", link);
                else if (link.ToDeepLinkUrl() == fallback.ToDeepLinkUrl())
                    ZContexts.Error(Log, e, "[FLOW] failed to open {dl}, which is the default {fb}", link, fallback);
                else
                {
                    ZContexts.Warning(Log, e, "[FLOW] failed to open {dl}, falling back on {fb}", link, fallback);
                    Tune.Me.Prefs.SaveRestoreLink(fallback.Path);
                    await OpenLink(fallback, isWebNav);
                }
            }
        }

        /// <summary>
        /// Submits log files in the background, then opens the contact page with identifying query
        /// parameters, e.g. contact?clientId=c1&amp;userId=u7, plus name and email for confirmed
        /// users. Only name and email are URL-encoded.
        /// </summary>
        public void Contact()
        {
            Tune.Me.SubmitLogFiles().Forget();
            var query = "contact?clientId=" + Tune.Install.ClientId;
            if (Tune.CurrentUserId() != null)
            {
                query += "&userId=" + Tune.CurrentUserId();
            }
            var me = Tune.Me.CurrentUser;
            // Also false for a null user. Only roles at or above Confirmed send name and email.
            if (me is { Role: >= ZUserRole.Confirmed })
            {
                query += "&name=" + System.Web.HttpUtility.UrlEncode(me.Username);
                query += "&email=" + System.Web.HttpUtility.UrlEncode(me.Email);
            }
            var url = Context.App.Url + "/" + query;
            Toasts.ShowInfo("A new window has been opened to contact us.");
            BlazorBridge.OpenUrl(url);
        }

        private void HideOtherPages(TuneSiteCategory category, bool isWebView)
        {
            if (category != TuneSiteCategory.SheetMusic) Play.gameObject.SetActive(false);
        }

        private async UniTask OpenDeepLink(TuneDeepLink deepLink, bool isWebNav = false)
        {
            // Links that arrive early, such as from MainInstaller.OnDeepLink, wait here until the
            // app has started.
            await Tune.AwaitStart();

            // An unknown page is only logged; routing still goes by the link's category.
            if (deepLink.Page == null) {
                ZContexts.Warning(Log, "[DL] unknown page in {dl} ({cat})", deepLink, deepLink.Category);
            }
                
            // Play may refuse to quit. The prompt names the page title or, for unknown pages, the
            // raw path.
            if (!await Play.RequestQuit($"Open page {deepLink.Page?.Title ?? deepLink.Path}")) return; // user canceled

            var screen = Screens.GetScreenByCategory(deepLink.Category);
            if (screen != null)
            {
                // The screen handles the link before it is made current. The second argument is
                // true except for web navigations.
                await screen.HandleDeepLink(deepLink, isWebNav);

                Screens.SetCurrentScreen(screen, !isWebNav);
            }
            else if (deepLink.Category == TuneSiteCategory.Install)
            {
                Popups.ShowPopup("Chordzy App", "You're already using the Chordzy app!");
            }
            else
            {
                // Unhandled categories clear the current screen and are logged.
                Screens.SetCurrentScreen(null);
                ZContexts.Information(Log, "[DL] unhandled category: {cat} :: {parts}", deepLink.Category, deepLink.Parts);
            }

            // Play stays shown only for sheet music links. The side menu is closed for every link
            // that gets this far.
            if (deepLink.Category != TuneSiteCategory.SheetMusic) Play.gameObject.SetActive(false);
            
            _sideMenu.IsHidden = true;
        }

        public bool RequireLogin()
        {
            // Returns true when logged in. Otherwise it switches to the auth screen and returns
            // false so the caller can stop.
            if (Tune.IsLoggedIn()) return true;

            Screens.SetCurrentScreen(Screens.Auth);
            return false;
        }

        public void ToggleSideMenu()
        {
            _sideMenu.IsHidden = !_sideMenu.IsHidden;
        }

        public async UniTask<IRecordingInputDevice> SelectInstrument(bool allowVirtual, InstrumentType type = InstrumentType.Piano)
        {
            // An already selected instrument is reused without prompting.
            if (Tune.AudioVideo.Instruments.CurrentInstrument != null)
                return Tune.AudioVideo.Instruments.CurrentInstrument.MidiInputDevice;
            // Otherwise the prompt is shown in a popup, awaited until the user picks a device, and
            // then closed.
            var c = new SelectInstrumentController(Context, SelectInstrumentPromptTemplate.Instantiate());
            var popup = Popups.ShowPopup("sound-check", c);
            var device = await c.SelectInstrument(allowVirtual);
            Popups.ClosePopup(popup);
            return device;
        }

        public void ClosePopups()
        {
            Popups.CloseAllPopups();
        }
    }
}
