using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Audio.Midi.VirtualKeyboard;
using Components.AppBar;
using Components.Pausing;
using Components.Popups;
using Components.Screens;
using Components.SideMenu;
using Components.Splash;
using Components.Theme;
using Components.Toasts;
using Lib;
using Lib.Behaviours;
using Lib.Utils;
using Pages;
using Pages.About;
using Pages.Account;
using Pages.Admin;
using Pages.Auth;
using Pages.Contact;
using Pages.CreateMusic;
using Pages.Exercises;
using Pages.Help;
using Pages.Home;
using Pages.Jams;
using Pages.Lessons;
using Pages.Play;
using Pages.Play.Chordle;
using Pages.Play.InfiniteScroll;
using Pages.Play.Prompts;
using Pages.SheetMusic;
using UnityEngine;
using UnityEngine.UIElements;
using Zenject;

namespace Veldetro.Host;

/// <summary>
/// The app's main scene, built in code as the Unity scene holds it: the SceneContext object (MainInstaller,
/// BlazorBridge, ComponentTheme), the app flow, screens, panels, prompts and the play objects, each UI object with its
/// UIDocument and the UXML view named after its class; the fields the scene sets (views, scene objects, prefabs).
/// </summary>
public class MainScene
{
    private readonly string _views;
    private readonly List<MonoBehaviour> _objects = new();
    private readonly Dictionary<Type, Component> _prefabs = new();
    private GameObject _prefabRoot;
    private Dictionary<string, string> _files;

    private MainScene(string views) => _views = views;

    public MainInstaller Installer { get; private set; }

    public AppFlow AppFlow => Get<AppFlow>();

    public T Get<T>() where T : MonoBehaviour => _objects.OfType<T>().First();

    /// <summary>Builds the scene; its objects wake up (SceneContext first) once it is built.</summary>
    public static MainScene Load(string views)
    {
        var scene = new MainScene(views);
        PlayerLoop.LoadScene("Main", scene.Build);
        return scene;
    }

    private void Build()
    {
        var context = new GameObject("SceneContext");
        context.AddComponent<SceneContext>();
        Installer = context.AddComponent<MainInstaller>();
        context.AddComponent<BlazorBridge>();
        var theme = context.AddComponent<ComponentTheme>();
        var bindings = context.AddComponent<SceneBindings>();
        _prefabRoot = new GameObject("Prefabs");
        _prefabRoot.SetActive(false);

        Add<AppFlow>();
        Add<ScreenManager>();
        Add<AuthScreen>();
        Add<HomeScreen>();
        Add<LessonsScreen>();
        Add<ExercisesScreen>();
        Add<SheetMusicScreen>();
        Add<CreateScreen>();
        Add<JamScreen>();
        Add<AccountScreen>();
        Add<HelpScreen>();
        Add<AboutScreen>();
        Add<ContactScreen>();
        Add<AdminScreen>();
        Add<DummyScreen>();

        var play = Add<PlayBehaviour>();
        var viz = Add<InfiniteScrollViz>(parent: play);
        Add<InfiniteScrollContainer>(parent: viz);
        var timeBand = Add<TimeBandBehaviour>(parent: viz);
        Add<InfiniteScrollUI>(1, viz);
        Add<PlayNotesPrompt>();
        Add<BeginPlayPrompt>(2, active: false);
        Add<ChordlePrompt>(2, active: false);
        Add<VirtualKeyboardUI>(2);
        Add<AppBarUI>(1);
        var sideMenu = Add<SideMenuController>(3);
        Add<PauseScreen>(4, active: false);
        Add<PopupManager>(5);
        Add<ToastManager>(6);
        Add<LoadingScreen>(7);
        Add<SplashScreen>(8);

        foreach (var b in _objects.Prepend<MonoBehaviour>(theme).ToList())
            Wire(b);

        // the full band's gradient has an early, a precise and a late key
        var band = new Gradient();
        band.SetKeys(new GradientColorKey[] { new(Color.white, 0f), new(Color.white, 0.5f), new(Color.white, 1f) },
            new GradientAlphaKey[] { new(1f, 0f), new(1f, 1f) });
        timeBand.fullBandRenderer.colorGradient = band;

        // the side menu: a page of the sitemap a screen (admin pages only for developers)
        foreach (var screen in _objects.OfType<TuneScreen>().Where(s => s is not (AuthScreen or DummyScreen)))
            sideMenu.Items.Add(new SideMenuItem
            {
                Name = Regex.Replace(screen.GetType().Name[..^"Screen".Length], "(?<=.)([A-Z])", " $1"), Icon = new Texture2D(1, 1), Screen = screen,
            });

        bindings.Objects.AddRange(_objects);
    }

    /// <summary>A scene object on its own GameObject; a UI object gets its view and its place among the documents.</summary>
    private T Add<T>(int sortingOrder = 0, Component parent = null, bool active = true) where T : MonoBehaviour
    {
        var go = new GameObject(typeof(T).Name);
        go.AddComponent<RectTransform>();
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        if (typeof(TuneUiBehaviour).IsAssignableFrom(typeof(T)))
        {
            var doc = go.AddComponent<UIDocument>();
            doc.visualTreeAsset = View(typeof(T).Name);
            doc.sortingOrder = sortingOrder;
        }

        var b = go.AddComponent<T>();
        go.SetActive(active);
        _objects.Add(b);
        return b;
    }

    /// <summary>
    /// Sets the serialized fields the scene sets: views (by the field's name), the scene's object of a type,
    /// prefabs of pooled objects, and renderers on child objects.
    /// </summary>
    private void Wire(Component b)
    {
        foreach (var f in SerializedFields(b.GetType()).Where(f => f.GetValue(b) == null))
        {
            if (f.FieldType == typeof(VisualTreeAsset))
                f.SetValue(b, View(f.Name));
            else if (f.GetCustomAttribute<PooledPrefabAttribute>() != null)
                f.SetValue(b, Prefab(f.FieldType));
            else if (typeof(MonoBehaviour).IsAssignableFrom(f.FieldType))
                f.SetValue(b, _objects.FirstOrDefault(f.FieldType.IsInstanceOfType));
            else if (typeof(Component).IsAssignableFrom(f.FieldType))
                f.SetValue(b, Child(b, f.Name, f.FieldType));
        }
    }

    private static IEnumerable<FieldInfo> SerializedFields(Type t)
    {
        for (; t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsInitOnly && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null))
                    yield return f;
    }

    /// <summary>The prefab of a pooled object: an inactive copy that the pool clones.</summary>
    private Component Prefab(Type type)
    {
        if (_prefabs.TryGetValue(type, out var prefab))
            return prefab;
        var go = new GameObject(type.Name);
        go.AddComponent<RectTransform>();
        go.transform.SetParent(_prefabRoot.transform, false);
        _prefabs[type] = prefab = go.AddComponent(type);
        Wire(prefab);
        return prefab;
    }

    private static Component Child(Component owner, string name, Type type)
    {
        var go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.transform.SetParent(owner.transform, false);
        if (type.IsAbstract)
            type = type.Assembly.GetTypes().First(t => type.IsAssignableFrom(t) && !t.IsAbstract);
        return go.AddComponent(type);
    }

    /// <summary>
    /// The view of a class or field, anywhere under the views folder: NAME.uxml, else the name without its "UI",
    /// "Screen", "Controller" or "Template" ending, else the few views named otherwise.
    /// </summary>
    private VisualTreeAsset View(string name)
    {
        _files ??= (Directory.Exists(_views) ? Directory.EnumerateFiles(_views, "*.uxml", SearchOption.AllDirectories) : [])
            .GroupBy(Path.GetFileNameWithoutExtension).ToDictionary(g => g.Key, g => g.First());
        name = char.ToUpperInvariant(name.TrimStart('_')[0]) + name.TrimStart('_')[1..];
        var names = new[] { "UI", "Screen", "Controller", "Template" }
            .Where(e => name.EndsWith(e) && name.Length > e.Length).Select(e => name[..^e.Length])
            .Prepend(name).Append(ViewsNamedOtherwise.GetValueOrDefault(name));
        var file = names.Where(n => n != null).Select(n => _files.GetValueOrDefault(n)).FirstOrDefault(f => f != null);
        if (file != null)
            return VisualTreeAsset.FromFile(file);
        Debug.LogWarning($"[HOST] no view for {name} under {_views}");
        return null;
    }

    private static readonly Dictionary<string, string> ViewsNamedOtherwise = new()
    {
        ["PopupManager"] = "Popups",
        ["ToastManager"] = "Toasts",
        ["LabelTemplate"] = "LabelItem",
        ["ListTemplate"] = "ListItem",
    };
}

/// <summary>Binds the scene's objects in the scene's container, as the scene's own bindings do.</summary>
public class SceneBindings : MonoInstaller
{
    public List<MonoBehaviour> Objects { get; } = new();

    public override void InstallBindings()
    {
        foreach (var o in Objects)
            Container.Bind(o.GetType()).FromInstance(o).AsSingle();
    }
}
