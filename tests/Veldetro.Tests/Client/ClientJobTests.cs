/*
 * Each test starts the client host as a child process against the class's shared server and sends
 * it typed commands: open, click, type, select, key and wait. It checks the host's printed lines
 * ("page:", "toast:", "popup:", "url:") or a dump of the visible UI tree. Tests of stored state
 * dispose the first host and start a second on the same data folder, so the second host must
 * resume what the first saved. Some tests also read or change the server's data directly through
 * its root.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Json;
using Veldetro.Core.Files;
using Veldetro.Core.Synths;
using Veldetro.Server;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Client;

/// <summary>The client's jobs as a person does them: the host fed typed commands, against the server.</summary>
public partial class ClientJobTests : IClassFixture<ServerFixture>
{
    /// <summary>
    /// One server serves every test of the class, so users and data from one test stay for the
    /// others; each test therefore signs up a username of its own.
    /// </summary>
    private readonly ServerFixture _server;

    public ClientJobTests(ServerFixture server)
    {
        _server = server;
    }

    /// <summary>
    /// Creates the user on the server directly, bypassing the UI, and returns its id; callers only
    /// need the user to exist.
    /// </summary>
    private async Task<string> SignUp(string username)
        => ZContexts.CurrentUserId(await _server.NewUser(username));

    /// <summary>
    /// The commands run in order on the login form; the first line starting with "page: /account"
    /// must be the account screen, otherwise Until fails after its timeout or the assertion fails.
    /// </summary>
    private static void LogIn(ClientHost host, string username, string password = "a password")
    {
        host.Send("open auth/login", "type username " + username, "type password " + password, "click submit");
        Assert.Equal("page: /account/me (AccountScreen)", host.Until("page: /account"));
    }

    [Fact]
    public async Task TheAppOpensItsStartPageAndALoggedInUserSeesTheirAccount()
    {
        await SignUp("dee_keys");
        using var host = new ClientHost(_server);
        // StartPage is the last page line printed before the host reported ready.
        Assert.Equal("page: / (HomeScreen)", host.StartPage);

        LogIn(host, "dee_keys");
        Assert.Contains("Label#welcomeLbl.h1 \"Welcome, dee_keys\"", host.Dump());
    }

    [Fact]
    public void APersonNavigatesBySideMenuAppBarAndDeepLink()
    {
        using var host = new ClientHost(_server);
        // Entry 8 of the side menu's list leads to About, as the next assertion checks.
        host.Send("click hamburgerBtn", "select list 8");
        Assert.Equal("page: /about (AboutScreen)", host.Until("page: "));
        host.Send("open help");
        Assert.Equal("page: /help (HelpScreen)", host.Until("page: "));
        host.Send("click visitorBtn");
        Assert.Equal("page: /account/me (AccountScreen)", host.Until("page: "));
    }

    [Fact]
    public void SignUpRefusesATooShortPasswordThenShowsTheNewAccount()
    {
        using var host = new ClientHost(_server);
        // The server refuses the three-letter password with a toast, and the form stays filled, so
        // only the two password fields are retyped below.
        host.Send("open auth/signup", "type email ivy@mail.example", "type username ivy_keys", "type password abc", "type password2 abc", "click submit");
        Assert.Equal("toast: Server Error Password is too short.", host.Until("toast: "));
        host.Send("type password abcdef", "type password2 abcdef", "click submit");
        Assert.Equal("page: /account/me (AccountScreen)", host.Until("page: /account"));
        var account = host.Dump();
        Assert.Contains("Label#welcomeLbl.h1 \"Welcome, ivy_keys\"", account);
        // A fresh account starts with 0 coins and no play today.
        Assert.Contains("Label#todayLbl \"You have 0 coins (for PDFs)\\nNothing played today\"", account);
    }

    [Fact]
    public async Task AUserLogsOutAndAStartedAppResumesTheStoredSession()
    {
        await SignUp("jo_keys");
        string dir;
        using (var host = new ClientHost(_server))
        {
            LogIn(host, "jo_keys");
            host.Send("click logoutBtn");
            Assert.Equal("page: /auth/login (AuthScreen)", host.Until("page: "));
            LogIn(host, "jo_keys");
            // The folder is kept after the using block ends, because Dispose only quits the
            // process and leaves its data behind.
            dir = host.Dir;
        }

        // the stored user has not confirmed the email: the app opens on that page, then resumes the session
        using var again = new ClientHost(_server, dir);
        // The command makes the app leave the email confirmation page it opened on.
        again.Send("open auth/resume");
        Assert.Equal("page: /account/me (AccountScreen)", again.Until("page: /account"));
        Assert.Contains("\"Welcome, jo_keys\"", again.Dump());
    }

    [Fact]
    public async Task APasswordResetAndAConfirmationAreSent()
    {
        await SignUp("kim_keys");
        using var host = new ClientHost(_server);
        host.Send("open auth/login", "click forgot");
        Assert.Equal("page: /auth/reset-password (AuthScreen)", host.Until("page: /auth/reset"));
        // The wait gives the reset request time to finish before the dump shows the disabled
        // "Email Sent!" button.
        host.Send("type username kim_keys", "click submit", "wait 1");
        Assert.Contains("Button#submit \"Email Sent!\" (disabled)", host.Dump());

        LogIn(host, "kim_keys");
        // The confirmation page needs a logged-in user, which is why the test logs in first.
        host.Send("open auth/confirm-email", "click submit", "wait 1");
        var confirm = host.Dump();
        Assert.Contains("Label.h1 \"Confirm your email address\"", confirm);
        Assert.Contains("Button#submit \"Email Sent!\" (disabled)", confirm);
    }

    [Fact]
    public void AWrongPasswordGivesTheWarningOfItsReason()
    {
        using var host = new ClientHost(_server);
        // Two toasts follow: first the generic login prompt, then one with the reason. Until takes
        // lines in order, so the second call reads a later toast.
        host.Send("open auth/login", "type username nobody_here", "type password no password", "click submit");
        Assert.Equal("toast: Log In Please log in to continue.", host.Until("toast: "));
        Assert.Contains("Wrong username or password", host.Until("toast: "));
    }

    [Fact]
    public void AnInstrumentKeepsTheVolumeAndSynthItWasGiven()
    {
        string dir;
        using (var host = new ClientHost(_server))
        {
            // The host registers its own MIDI keyboard as an instrument, which starts on the grand
            // piano synth.
            host.Send("open account/instruments", "wait 1");
            var list = host.Dump();
            Assert.Contains("Label#name \"Host MIDI keyboard\"", list);
            Assert.Contains("Button#synthBtn \"GeneralUserGS-000-000-Stereo_Grand\"", list);
            host.Send("click configBtn");
            Assert.Equal("popup: Host MIDI keyboard", host.Until("popup: "));
            // Muting, then choosing category 1 and its synth 0, gives the wood block, as the dump
            // below shows.
            host.Send("click muteBtn", "select instrumentCategory 1", "select synthItemId 0", "wait 1");
            Assert.Contains("DropdownField#synthItemId = \"GeneralUserGS-000-115-Wood_Block\"", host.Dump());
            dir = host.Dir;
        }

        // the server keeps them: the instrument registered again (as the same visitor) plays the wood block, muted
        using var again = new ClientHost(_server, dir);
        again.Send("open account/instruments", "wait 1");
        var kept = again.Dump();
        Assert.Contains("Button#synthBtn \"GeneralUserGS-000-115-Wood_Block\"", kept);
        // The mute icon shows that the muted volume was kept too.
        Assert.Contains("VisualElement#volMuteIcon", kept);
    }

    [Fact]
    public void TheSpeakerMicrophoneAndWebcamAreChosen()
    {
        using var host = new ClientHost(_server);
        host.Send("open account/speakers", "select speakers 0", "wait 1");
        // Entry 0 of the speakers list is "No sound".
        Assert.Contains("DropdownField#speakers \"Speaker\" = \"No sound\"", host.Dump());
        host.Send("open account/microphones", "select microphones 1", "wait 1");
        var microphone = host.Dump();
        Assert.Contains("DropdownField#microphones \"Microphone\" = \"Default\"", microphone);
        Assert.Contains("TemplateContainer#volumeMeter", microphone);
        host.Send("open account/webcams", "select webCams 1", "wait 1");
        // After a webcam is chosen, its frame shows as an image with a texture.
        Assert.Contains("Image#frame <Texture2D>", host.Dump());
        // the chosen webcam is shown again when its page opens again
        host.Send("open account/speakers", "open account/webcams", "wait 1");
        Assert.Contains("Image#frame <Texture2D>", host.Dump());
        // Entry 0 of the webcam list hides the frame again, so it stands for no webcam.
        host.Send("select webCams 0", "wait 1");
        Assert.DoesNotContain("Image#frame <Texture2D>", host.Dump());
    }

    [Fact]
    public void TheBufferSizeChosenOnItsSliderIsKept()
    {
        string dir;
        using (var host = new ClientHost(_server))
        {
            host.Send("open account/speakers");
            // the speaker settings fill in once the audio devices have started
            for (var i = 0; i < 20 && !host.Dump().Contains("VisualElement#knob"); i++)
                host.Send("wait 0.5");
            // the prefs are saved every 5 s of play
            host.Send("select knob 50", "wait 6");
            // The label shows the buffer size picked by the knob at 50; the second host must show
            // the same value, read from the saved prefs.
            Assert.Contains("Label#label \"129\"", host.Dump());
            dir = host.Dir;
        }

        using var again = new ClientHost(_server, dir);
        again.Send("open account/speakers", "wait 1");
        Assert.Contains("Label#label \"129\"", again.Dump());
    }

    [Fact]
    public async Task TheSettingsAdminTestsSynthsAndOpensADeepLink()
    {
        var root = _server.Host.Root;
        // the seeded synths are shared by the servers of the test process: their orders are put back after
        var seeded = (await DataModelLoader.LoadDataModelsAsync(root.QueryFor<InstrumentSynthesizer>())).ToDictionary(s => s.Id, s => s.PublicOrder);
        // The finally block puts the orders back even when an assertion in the admin run fails, so
        // the other tests still see the seeded synths.
        try
        {
            await AdminTestsSynthsAndOpensADeepLink();
        }
        finally
        {
            // Each synth seeded before the run gets its old PublicOrder back, which undoes the
            // admin's delete and promote; one save then stores them all.
            foreach (var (id, order) in seeded)
                (await DataModelLoader.LoadRequiredModelId<InstrumentSynthesizer>(root, id)).PublicOrder = order;
            await root.Data.SaveAsync();
        }
    }

    private async Task AdminTestsSynthsAndOpensADeepLink()
    {
        // The admin's username and password come from the Admin section of the server's own
        // appsettings.json.
        var admin = ZJson.DeserializeObject<ServerSettings>(null, await File.ReadAllTextAsync(Path.Combine(ServerFixture.Root, "server", "appsettings.json"))).Admin;
        using var host = new ClientHost(_server);
        LogIn(host, admin.Username, admin.Password);
        host.Send("open admin");
        Assert.Equal("page: /admin (AdminScreen)", host.Until("page: "));
        host.Send("click play");
        // Clicking play tests the first synth, the grand, whose item label is followed by more
        // text.
        Assert.Contains("Label#itemId \"GeneralUserGS-000-000-Stereo_Grand:: ", host.Dump());
        // The wait lets the test sound finish before the grand is deleted and the wood block
        // promoted.
        host.Send("wait 2", "click delete", "click promote", "wait 1");
        var list = host.Dump();
        Assert.Contains("no-hover [1 items]", list);
        Assert.Contains("Label#itemId \"GeneralUserGS-000-115-Wood_Block\"", list);
        var synths = await ZContexts.BeginRequest<SynthQuery>(_server.Client()).GetSynths().Execute();
        // The server itself, queried as a client, now lists only the wood block, with order 3.
        Assert.Equal(("GeneralUserGS-000-115-Wood_Block", 3), (Assert.Single(synths).Id, (int)synths[0].PublicOrder));

        // The admin's deep link box opens any path, here the help page.
        host.Send("type deepLinkPath help", "click openBtn");
        Assert.Equal("page: /help (HelpScreen)", host.Until("page: "));
    }

    [Fact]
    public async Task ContactSubmitsTheLogsAndReturnsToThePageBefore()
    {
        using var host = new ClientHost(_server);
        host.Send("open help", "open contact");
        Assert.Equal("toast: A new window has been opened to contact us.", host.Until("toast: "));
        // The contact page opens as a URL on the server, carrying the client's id.
        Assert.Contains($"url: http://127.0.0.1:{_server.Host.Port}/contact?clientId=", host.Until("url: "));
        // After the contact window opens, the app goes back to the page it came from.
        Assert.Equal("page: /help (HelpScreen)", host.Until("page: /help"));
        var files = await DataModelLoader.LoadDataModelsAsync(_server.Host.Root.QueryFor<DataFile>());
        // The contact step also uploaded the client's logs, stored as data files whose ids start
        // with "logs/".
        Assert.Contains(files, f => f.Id.StartsWith("logs/"));
    }

    [Fact]
    public void AWebPageShowsItsSectionsInOrderBreadcrumbsAndRelatedLinks()
    {
        using var host = new ClientHost(_server);
        host.Send("open help", "wait 1");
        var help = host.Dump();
        // IndexOf gives -1 for a missing section, so the check below requires each section to be
        // present and the positions to be ascending, which means they appear in this order.
        var sections = new[] { "\"Getting Started\"", "\"Instruments\"", "\"Uploading Scores\"" }.Select(s => help.IndexOf(s)).ToList();
        Assert.True(sections.All(i => i > 0) && sections.SequenceEqual(sections.Order()), help);
        Assert.Contains("Label.h4.marginBottomSm \"See Also\"", help);
        host.Send("click about");
        Assert.Equal("page: /about (AboutScreen)", host.Until("page: "));

        host.Send("open lessons/major-scale/intro", "wait 1");
        var step = host.Dump();
        // Both breadcrumb buttons, the lesson and its parent section, show on the lesson step.
        Assert.Contains("Button.btnTransparent.secondaryDark \"The Major Scale\"", step);
        Assert.Contains("Button.btnTransparent.secondaryDark \"Whole and Half Steps\"", step);
    }

    [Fact]
    public void TheChordFinderOpensFromCreateMusicAndNamesTheChordOfTheHeldKeys()
    {
        using var host = new ClientHost(_server);
        host.Send("click hamburgerBtn", "select list 4");
        Assert.Equal("page: /create (CreateScreen)", host.Until("page: "));
        // A3, C4 and E4 give A, C and E: a minor third and a fifth above A, so the finder names
        // the chord "Am".
        host.Send("wait 1", "click create#piano-chord-finder", "wait 1", "key A3 on", "key C4 on", "key E4 on", "wait 1");
        Assert.Contains("Label#chordLbl.h2 \"Am\"", host.Dump());
    }

    [Fact]
    public void ALessonIsBrowsedTakenStepByStepAndShownComplete()
    {
        using var host = new ClientHost(_server);
        host.Send("open lessons", "wait 1");
        Assert.Contains("Button#selectBtn \"The Major Scale\"", host.Dump());
        host.Send("click selectBtn");
        // Each primary click moves one step: the lesson page, its intro, then its play step.
        Assert.Equal("page: /lessons/major-scale (LessonsScreen)", host.Until("page: "));
        host.Send("click primaryBtn");
        Assert.Equal("page: /lessons/major-scale/intro (LessonsScreen)", host.Until("page: "));
        host.Send("click primaryBtn");
        Assert.Equal("page: /lessons/major-scale/play (LessonsScreen)", host.Until("page: "));
        Assert.Contains("Button#primaryBtn \"Play with Chordzy!\"", host.Dump());
        // Opening the complete page directly by its deep link shows it without a primary button.
        host.Send("open lessons/major-scale/complete", "wait 1");
        var complete = host.Dump();
        Assert.Contains("Label#title.h1 \"Lesson Complete\"", complete);
        Assert.DoesNotContain("Button#primaryBtn", complete);
    }

    [Fact]
    public void APopupAndAToastCloseAndTheLoadingScreenIsHidden()
    {
        using var host = new ClientHost(_server);
        // The loading screen must already be hidden once the host is ready.
        Assert.DoesNotContain("UIDocument LoadingScreen", host.Dump());
        host.Send("open install");
        Assert.Equal("popup: Chordzy App", host.Until("popup: "));
        host.Send("click closeBtn", "wait 1");
        Assert.DoesNotContain("Chordzy App", host.Dump());
        host.Send("open contact");
        Assert.Equal("toast: A new window has been opened to contact us.", host.Until("toast: "));
        host.Send("click closeBtn", "wait 1");
        // Checking for the toast's own title label shows that the toast itself closed, not just
        // one of its parts.
        Assert.DoesNotContain("Label#titleLbl \"A new window has been opened to contact us.\"", host.Dump());
    }
}
