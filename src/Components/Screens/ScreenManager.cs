/*
 * Owns every injected screen, keeps exactly one of them visible, and coordinates screen changes.
 * On each change it updates the navigator, the login gate, the side menu and instrument startup.
 * Screens are parented into the "main" container through EnsureScreen. This happens at injection
 * if the UI is already inflated, or later in InflateUI, so the order of those two calls does not
 * matter. SetCurrentScreen sets the current screen, and UpdateVisibility hides every other screen.
 * A null current screen hides the manager itself.
 */
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Pages;
using Pages.About;
using Pages.Account;
using Pages.Admin;
using Pages.Auth;
using Pages.CreateMusic;
using Pages.Exercises;
using Pages.Help;
using Pages.Home;
using Pages.Jams;
using Pages.Lessons;
using Pages.SheetMusic;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap;
using Zenject;

using Object = UnityEngine.Object;
using Components.SideMenu;
using Pages.Contact;
using UnityEngine.UIElements;

namespace Components.Screens
{
    public class ScreenManager : TuneUiBehaviour
    {
        /// <summary>
        /// Filled in the order given in Constructor, and that order decides which screen
        /// GetScreenByCategory returns first.
        /// </summary>
        public List<TuneScreen> Screens { get; } = new List<TuneScreen>();

        public AdminScreen Admin { get; private set; }
        public AuthScreen Auth { get; private set; }
        public HomeScreen Home { get; private set; }
        public JamScreen Jam { get; private set; }
        public CreateScreen Create { get; private set; }
        public ExercisesScreen Exercises { get; private set; }
        public AccountScreen Account { get; private set; }
        public SheetMusicScreen SheetMusic { get; private set; }
 
        public LessonsScreen Lessons { get; private set; }
        public HelpScreen Help { get; private set; }
        public ContactScreen Contact { get; private set; }
        public AboutScreen About { get; private set; }
        public DummyScreen Dummy { get; private set; }

        /// <summary>
        /// Returns the first screen in Screens with that category, or null when none matches.
        /// </summary>
        public TuneScreen GetScreenByCategory(TuneSiteCategory category) =>
            Screens.FirstOrDefault(s => s.Category == category);

        private AppFlow _appFlow;
        private SideMenuController _sideMenu;
        private VisualElement _main;

        private TuneScreen _currentScreen;

        public TuneScreen CurrentScreen => _currentScreen;

        /// <summary>
        /// The navigator receives the page before the login check. If RequireLogin returns false,
        /// the navigator still records the page, but the current screen, the side menu and
        /// visibility stay unchanged.
        /// </summary>
        public void SetCurrentScreen(TuneScreen value, bool changeUrl = true)
        {
            // An unknown screen is only logged; the switch still goes ahead.
            if (value != null && !Screens.Contains(value))
                Log.Warning("[SCREEN] invalid: {screen}", value);

            if (value != null)
            {
                Tune.Navigator.SetCurrentPage(value.GetCurrentDeepLink(),
                    new SetPageOptions {
                        Save = value.ShouldSavePageDeeplink,
                        ChangeUrl = value.ShouldChangeUrl && changeUrl
                    });
                if (value.LoginRequired && !_appFlow.RequireLogin()) return;
            }

            _currentScreen = value;
            _sideMenu.OnScreenChanged(value);
            // With no current screen, the whole manager is hidden.
            IsHidden = _currentScreen == null;
            // MIDI startup is fire-and-forget and runs only for screens that need instruments.
            if (_currentScreen?.RequiresInstruments ?? false)
                Tune.AudioVideo.Midi.Startup().Forget();
        }

        /// <summary>
        /// Marks every screen except the current one hidden before the base visibility update runs.
        /// </summary>
        protected override void UpdateVisibility()
        {
            foreach (var screen in Screens)
            {
                screen.IsHidden = screen != _currentScreen;
            }

            base.UpdateVisibility();
        }

        /// <summary>
        /// Waits for the jam screen to finish opening before making it current.
        /// </summary>
        public async UniTask OpenJam(string verb = null, string code = null)
        {
            await Jam.Open(verb, code);
            SetCurrentScreen(Jam);
        }

        [Inject]
        public void Constructor(AppFlow flow, SideMenuController sideMenu,
            AdminScreen admin, HomeScreen home, AuthScreen auth, JamScreen jamScreen, CreateScreen createScreen,
            ExercisesScreen exercisesScreen, AccountScreen accountScreen, LessonsScreen lessonsScreen, SheetMusicScreen sheetMusic,
            HelpScreen helpScreen, AboutScreen aboutScreen, ContactScreen contactScreen, DummyScreen dummyScreen)
        {
            this._appFlow = flow;
            this._sideMenu = sideMenu;

            // Each assignment also sets the named property, so the list and the properties refer
            // to the same instances.
            Screens.Add(Admin = admin);
            Screens.Add(Auth = auth);
            Screens.Add(Home = home);
            Screens.Add(Jam = jamScreen);
            Screens.Add(SheetMusic = sheetMusic);
            Screens.Add(Help = helpScreen);
            Screens.Add(About = aboutScreen);
            Screens.Add(Create = createScreen);
            Screens.Add(Account = accountScreen);
            Screens.Add(Exercises = exercisesScreen);
            Screens.Add(Lessons = lessonsScreen);
            Screens.Add(Dummy = dummyScreen);
            Screens.Add(Contact = contactScreen);
             
            // _main stays null until InflateUI has run. In that case InflateUI attaches the
            // screens instead.
            if (_main != null)
            {
                foreach (TuneScreen screen in Screens)
                {
                    EnsureScreen(screen);
                }
            }
            
            gameObject.SetActive(true);
            // Starts with no screen selected, which hides the manager and leaves the URL
            // untouched.
            SetCurrentScreen(null, false);
        }

        private void EnsureScreen(TuneScreen screen)
        {
            // Idempotent: a screen already parented to main is not added again, so running both
            // attach paths is harmless.
            if (screen.Root.parent != _main)
            {
                _main.Add(screen.Root);
                screen.Root.style.flexGrow = 1;
            }
        }

        protected override void InflateUI()
        {
            _main = this.Q<VisualElement>("main");
            foreach (TuneScreen screen in Screens)
            {
                EnsureScreen(screen);
            }
        }
    }
}
