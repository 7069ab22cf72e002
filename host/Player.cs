/*
 * Runs the app without a window: a background thread queues each line of input, while `Run` drives
 * frames on the calling thread at about 60 a second. After each frame it reports changes and, once
 * the app is ready, takes at most one queued command. Readiness comes when the splash closes, or
 * after 60 seconds. Every command holds back the next one for a short settle time, which `wait`
 * replaces with its own duration. Toasts, popups and urls are compared with what the previous
 * frame printed, so each is reported once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Audio.Midi.Input;
using Components.Popups;
using Components.Toasts;
using Lib;
using UnityEngine;
using UnityEngine.UIElements;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Host;

/// <summary>
/// Runs the player's frames (60 a second) and the typed commands, one at a time once the app has opened its start
/// page: click NAME, type NAME TEXT, select NAME INDEX, key NOTE on|off, wait SECONDS, dump, open DEEPLINK, quit.
/// Prints what changes: the page, new toasts and popups, and the urls the app opens.
/// </summary>
public class Player
{
    private const double FrameSeconds = 1 / 60d;
    /// <summary>
    /// The pause after each command before the next one may run, so the UI can react to it.
    /// </summary>
    private const double SettleSeconds = 0.2;
    /// <summary>
    /// After this many seconds the player becomes ready even if the splash never closed.
    /// </summary>
    private const double StartSeconds = 60;

    private readonly MainScene _scene;
    private readonly TextReader _in;
    private readonly TextWriter _out;
    private readonly BlockingCollection<string> _commands = new();
    private readonly Stopwatch _clock = new();
    /// <summary>
    /// Stopwatch time before which no command is taken from the queue.
    /// </summary>
    private double _busyUntil;
    private bool _ready;
    private UnityMidiInputDevice _keyboard;
    private string _page;
    /// <summary>
    /// Toast and popup title elements seen in the previous frame; each is printed only when it
    /// first appears.
    /// </summary>
    private HashSet<VisualElement> _shown = new();
    /// <summary>
    /// How many of `Application.OpenedUrls` have already been printed.
    /// </summary>
    private int _urls;

    public Player(MainScene scene, TextReader input, TextWriter output)
    {
        _scene = scene;
        _in = input;
        _out = output;
    }

    private static TuneUnity Tune => TuneUnity.Singleton;

    private double Now => _clock.Elapsed.TotalSeconds;

    /// <summary>Runs until a `quit` (or the end of the input) or the app quits; then the player shuts down.</summary>
    public void Run()
    {
        // `ReadLine` blocks, so input is read on its own thread; `IsBackground` keeps that thread
        // from holding the process open.
        new Thread(ReadCommands) { IsBackground = true, Name = "commands" }.Start();
        _clock.Start();
        while (!PlayerLoop.IsQuitRequested)
        {
            var start = Now;
            PlayerLoop.RunFrame();
            ReportChanges();
            if (!_ready)
                CheckStarted();
            // At most one command runs per frame, and only after the settle or `wait` time has
            // passed.
            if (_ready && Now >= _busyUntil && _commands.TryTake(out var command))
                Execute(command);
            var left = FrameSeconds - (Now - start);
            if (left > 0)
                Thread.Sleep(TimeSpan.FromSeconds(left));
        }

        PlayerLoop.Shutdown();
    }

    private void ReadCommands()
    {
        while (_in.ReadLine() is { } line)
            _commands.Add(line);
        // The end of input turns into a `quit`, so piped input ends the run.
        _commands.Add("quit");
    }

    /// <summary>Ready once the start page is open (the splash is gone); a MIDI keyboard is plugged in then.</summary>
    private void CheckStarted()
    {
        var opened = !_scene.AppFlow.SplashScreen.gameObject.activeSelf;
        if (!opened && Now < StartSeconds)
            return;
        _ready = true;
        // The keyboard is only connected when the app is running; otherwise `_keyboard` stays null
        // and a `key` command lands in the catch as a NullReferenceException.
        if (Tune.IsRunning)
            _keyboard = Tune.AudioVideo.Midi.Connect("Host MIDI keyboard");
        _out.WriteLine(opened ? "ready" : "ready (the start page did not open)");
    }

    private void Execute(string line)
    {
        // The split keeps at most 3 parts, so `type name John Smith` gives the text "John Smith"
        // with its space intact.
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith('#'))
            return;
        string Arg(int i) => i < words.Length ? words[i] : throw new ArgumentException($"{words[0]}: missing argument");

        // Set before the command runs, so `wait` can override it.
        _busyUntil = Now + SettleSeconds;
        try
        {
            switch (words[0])
            {
                case "click":
                    Check(PanelDriver.Click(Find(Arg(1))), "cannot click " + words[1] + " (hidden or disabled)");
                    break;
                case "type":
                    Check(PanelDriver.Type(Find(Arg(1)), words.Length > 2 ? words[2] : ""), words[1] + " is not an enabled text field");
                    break;
                case "select":
                    // A non-numeric index throws a FormatException, which is printed as an error.
                    Check(PanelDriver.Select(Find(Arg(1)), int.Parse(Arg(2))), $"{words[1]} has no item {words[2]}");
                    break;
                case "key":
                    var note = ParseNote(Arg(1));
                    if (Arg(2) == "on")
                        _keyboard.NoteOn(note);
                    else
                        _keyboard.NoteOff(note);
                    break;
                case "wait":
                    _busyUntil = Now + double.Parse(Arg(1), CultureInfo.InvariantCulture);
                    break;
                case "dump":
                    PanelDriver.Dump(_out);
                    break;
                case "open":
                    // Uses the whole trimmed line after "open", so a deep link keeps any spaces:
                    // "open  /jams/1" gives "/jams/1".
                    _scene.Installer.OnDeepLink(line.Trim()[4..].Trim());
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    _out.WriteLine($"unknown command {words[0]} (click, type, select, key, wait, dump, open, quit)");
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException or FormatException or NullReferenceException)
        {
            // Only these exception types are reported; any other exception leaves `Run`.
            _out.WriteLine("error: " + e.Message);
        }
    }

    private void Check(bool done, string error)
    {
        if (!done)
            _out.WriteLine(error);
    }

    private static VisualElement Find(string name) =>
        PanelDriver.Find(name) ?? throw new ArgumentException("no element named " + name);

    /// <summary>A MIDI note number, or a note name with its octave (C4 is 60, F#3, Bb2).</summary>
    private static int ParseNote(string text)
    {
        // Numbers are tried first, so "60" is a MIDI number, while "F#3" is split into a name and
        // an octave.
        if (int.TryParse(text, out var number))
            return number;
        var (name, octave) = NoteProperNames.Parse(text);
        return NotePitch.FromNoteProperName(name, int.Parse(octave)).ToSemitoneNumber();
    }

    //- Changes -------------------

    private void ReportChanges()
    {
        if (!Tune.IsRunning)
            return;

        var flow = _scene.AppFlow;
        var content = flow.CurrentContent;
        // Null while no content is shown; otherwise, for example, "/home (HomeScreen)".
        var page = content == null ? null : $"/{Tune.Navigator.CurrentPage?.Path} ({content.GetType().Name})";
        if (page != _page)
            _out.WriteLine("page: " + (_page = page));

        // Rebuilt every frame, so an element that disappears and shows again is reported again.
        var shown = new HashSet<VisualElement>();
        foreach (var toast in Elements<ToastManager>("toast"))
            if (shown.Add(toast) && !_shown.Contains(toast))
                _out.WriteLine($"toast: {Text(toast, "titleLbl")} {Text(toast, "msgLbl")}".TrimEnd());
        foreach (var title in Elements<PopupManager>("titleLbl"))
            if (shown.Add(title) && !_shown.Contains(title))
                _out.WriteLine("popup: " + ((Label)title).text);
        _shown = shown;

        // Prints only the urls opened since the last frame.
        for (; _urls < Application.OpenedUrls.Count; _urls++)
            _out.WriteLine("url: " + Application.OpenedUrls[_urls]);
    }

    /// <summary>
    /// Elements are matched by name; a document without a root gives an empty list.
    /// </summary>
    private IEnumerable<VisualElement> Elements<T>(string name) where T : MonoBehaviour =>
        _scene.Get<T>().GetComponent<UIDocument>().rootVisualElement?.Query<VisualElement>(name).ToList()
        ?? new List<VisualElement>();

    private static string Text(VisualElement e, string name) => e.Q<Label>(name)?.text;
}
