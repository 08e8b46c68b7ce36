// Example host: plays the Unity engine's part for the game's scripts. It builds the three scenes,
// hands each line typed on standard input to a script's public method as a button's click would,
// runs the engine clock, and prints what changed. The tests build their scenes through it too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public const string TitleScene = "TitleScene";

    // GameManager.Start takes its sounds by component order.
    static readonly string[] Clips = { "hakken", "gaku", "cutter", "door", "dooropen", "hako_open", "ita_hagasu", "suuji", "tuchi", "fuku" };

    record Look(bool Active, string Sprite, Color Color, Vector3 Position);

    public static void Main()
    {
        Boot();
        Console.WriteLine($"scene: {Engine.Scene}");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            if (Console.IsInputRedirected) Console.WriteLine($"> {line}");
            Run(line).ForEach(Console.WriteLine);
        }
    }

    /// <summary>Starts afresh, as a new process would: every object goes and the title scene loads.</summary>
    public static void Boot()
    {
        foreach (var o in Engine.Objects.ToList()) UnityEngine.Object.Destroy(o);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        AudioSource.Played.Clear();
        Application.OpenedUrls.Clear();
        // The ad plugin's shared object and AdMobReward's once-only handlers start afresh too.
        GoogleMobileAds.Api.RewardBasedVideoAd.Instance = new GoogleMobileAds.Api.RewardBasedVideoAd();
        typeof(AdMobReward).GetField("rewardBasedEventHandlersSet", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Engine.BuildScene = Build;
        SceneManager.LoadScene(TitleScene);
        Engine.Advance(0f);
    }

    /// <summary>
    /// Carries out one line: "wait N", "network off", "network on", or a script's public method, alone
    /// or after its class and a dot. Then one second passes. Returns what changed.
    /// </summary>
    public static List<string> Run(string line)
    {
        var before = Engine.Objects.ToDictionary(o => o, LookOf);
        int sounds = AudioSource.Played.Count, urls = Application.OpenedUrls.Count;
        string scene = Engine.Scene;
        var changes = new List<string>();

        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words is ["wait", var n] && float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            Engine.Advance(seconds);
        else if (words is ["network", "off" or "on"])
            Application.internetReachability = words[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        else if (!Press(line.Trim()))
            changes.Add($"error: no button {line.Trim()}");
        Engine.Advance(1f);

        if (Engine.Scene != scene) changes.Add($"scene: {Engine.Scene}");
        // The objects a scene load brought are told against a blank, hidden placeholder.
        var blank = new Look(false, null, new Color(1f, 1f, 1f, 1f), default);
        foreach (var o in Engine.Objects)
        {
            var now = LookOf(o);
            var was = before.TryGetValue(o, out var look) ? look : o.GetComponent<Image>() == null ? now : blank;
            if (now.Active != was.Active) changes.Add($"{(now.Active ? "shown" : "hidden")}: {o.name}");
            if (now.Sprite != was.Sprite) changes.Add($"sprite: {o.name} = {now.Sprite}");
            if (now.Color != was.Color) changes.Add($"colour: {o.name} = {now.Color}");
            if (now.Position != was.Position) changes.Add($"position: {o.name} = {now.Position}");
        }
        changes.AddRange(AudioSource.Played.Skip(sounds).Select(clip => $"sound: {clip}"));
        changes.AddRange(Application.OpenedUrls.Skip(urls).Select(url => $"url: {url}"));
        return changes;
    }

    static Look LookOf(GameObject o)
    {
        var image = o.GetComponent<Image>();
        return new Look(o.activeSelf, image?.sprite?.name, image?.color ?? default, o.transform.localPosition);
    }

    static bool Press(string line)
    {
        string[] parts = line.Split('.');
        string type = parts.Length == 2 ? parts[0] : null, name = parts[^1];
        var button = Engine.Objects.Select(o => o.GetComponent<MonoBehaviour>())
            .Where(script => script != null && (type == null || script.GetType().Name == type))
            .Select(script => (script, method: script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
            .FirstOrDefault(b => b.method != null);
        button.method?.Invoke(button.script, null);
        return button.method != null;
    }

    static void Build(string scene)
    {
        switch (scene)
        {
            case TitleScene:
                Add<TitleManager>();
                break;
            case "GameScene":
                var game = Add<GameManager>();
                foreach (string clip in Clips) game.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
                Add<DataManager>().gameObject.tag = "DataManager";
                Add<AdMobReward>();
                break;
            case "ClearGame":
                Add<ClearGame>();
                break;
        }
    }

    // In the scene the dials' arrays hold the objects of their own fields: buttonKnum[i] is buttonKnum{i+1},
    // buttonRnum[i] is Button_Rnum{i+1}.
    static readonly Dictionary<string, string> SameObjects = new() { ["buttonKnum"] = "buttonKnum", ["buttonRnum"] = "Button_Rnum" };

    // A script on its own object, each public GameObject and Sprite field filled as the Inspector would.
    static T Add<T>() where T : MonoBehaviour, new()
    {
        var script = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.FieldType.IsArray))
        {
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Placeholder(field.Name));
            else if (field.GetValue(script) is GameObject[] objects)
                for (int i = 0; i < objects.Length; i++)
                    objects[i] = SameObjects.TryGetValue(field.Name, out string single)
                        ? (GameObject)typeof(T).GetField($"{single}{i + 1}").GetValue(script)
                        : Placeholder($"{field.Name}[{i}]");
            else if (field.GetValue(script) is Sprite[] sprites)
                for (int i = 0; i < sprites.Length; i++) sprites[i] = new Sprite { name = $"{field.Name}[{i}]" };
        }
        return script;
    }

    // Missing art: a blank, hidden object named after its field.
    static GameObject Placeholder(string name)
    {
        var placeholder = new GameObject(name);
        placeholder.AddComponent<Image>();
        placeholder.SetActive(false);
        return placeholder;
    }
}
