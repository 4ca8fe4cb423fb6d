// The host's part: builds the "menu" and "game" scenes as Unity's scene files would hold them,
// then turns typed commands into taps, swipes and time, and prints what is on screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the single pineapple prefab that both scene builders hand to their spawners. Start must
/// run before any Command, because commands need a loaded scene and the registered scene builders.
/// </summary>
public static class Play
{
    static GameObject ananas;

    public static void Main()
    {
        // With the invariant culture, Show's "0.00" formats always print a dot as the decimal
        // separator, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start();
        // Reads until end of input, when ReadLine returns null. Frames advance only inside
        // commands, never between lines.
        for (string line; (line = Console.ReadLine()) != null;) Command(line);
    }

    public static void Start()
    {
        // Made before the first load, which takes it out of the scene: a prefab, as in Unity's assets.
        ananas = new GameObject("ananas");
        // The stub's Triggers reports a pair only if at least one of the two has a Rigidbody2D.
        // The head and ground have none, so they get OnTriggerEnter2D only from these pineapples.
        ananas.AddComponent<Collider2D>().size = new(0.5f, 0.5f);
        ananas.AddComponent<Rigidbody2D>();
        ananas.AddComponent<ananas_down>();
        // Both builders must be registered before LoadScene, which looks the name up in this
        // dictionary.
        SceneManager.scenes["menu"] = Menu;
        SceneManager.scenes["game"] = Game;
        SceneManager.LoadScene("menu");
    }

    /// <summary>
    /// The name is what GameObject.Find, and so the click, enter and exit commands, match. The
    /// position is where the trigger overlap test places the object.
    /// </summary>
    static GameObject Make(string name, float x, float y)
    {
        var made = new GameObject(name);
        made.transform.position = new(x, y, 0);
        return made;
    }

    /// <summary>
    /// Runs on every load of "menu". LoadScene clears the object list first, so everything created
    /// here makes up the whole scene.
    /// </summary>
    static void Menu()
    {
        var camera = new GameObject("camera");
        camera.AddComponent<AudioSource>();
        var soundOff = new GameObject("sound_off");
        var soundOn = new GameObject("sound_on");
        var off = soundOff.AddComponent<sound_off>();
        off.soundOn = soundOn;
        off.camera = camera;
        var on = soundOn.AddComponent<sound_on>();
        on.soundOff = soundOff;
        on.camera = camera;
        // A hidden object is skipped by GameObject.Find, so "click sound_on" prints "not on
        // screen" until a script shows it.
        soundOn.SetActive(false);
        Make("pizza", 0.17f, 0.96f).AddComponent<piza_menu>().speed = 0.2f;
        Make("tap_to_play", 0, -1).AddComponent<tap_to_play>().speed = 0.3f;
        Make("logo", 0, 3).AddComponent<maker>().speed = 5;
        var play = Make("play", 0, -2);
        play.AddComponent<start1>();
        play.AddComponent<score_zero>();
        var banner = Make("banner", 0, -4.5f);
        banner.AddComponent<baner>();
        banner.AddComponent<BannerAdScript>();
        new GameObject("spawner").AddComponent<spawn_ananas1>().ananas = ananas;
    }

    /// <summary>
    /// The head keeps the default 1×1 collider. The ground is 20 wide at y -4.2, so a falling
    /// pineapple meets it wherever it falls across the screen.
    /// </summary>
    static void Game()
    {
        var head = Make("head", 0, -3.8f);
        head.AddComponent<Collider2D>();
        var gameOver = head.AddComponent<game_over>();
        head.AddComponent<open_close>().head2 = Make("mouth", 0, -3.8f);
        new GameObject("controls").AddComponent<swipe>().head1 = head;
        Make("left", -2.5f, -4.6f).AddComponent<move_left>().head1 = head;
        Make("right", 2.5f, -4.6f).AddComponent<move_right>().head1 = head;
        var ground = Make("ground", 0, -4.2f);
        ground.AddComponent<Collider2D>().size = new(20, 0.2f);
        ground.AddComponent<score>().scoreInGame = Make("score", 0, 4.5f).AddComponent<Text>();
        var restart = new GameObject("restart");
        // game_over and start hold the same restart object. It is hidden on load, so neither Find
        // nor the click command reaches it until it is shown.
        gameOver.Restat = restart;
        restart.AddComponent<Text>();
        restart.AddComponent<record>();
        restart.AddComponent<start>().Restat = restart;
        restart.AddComponent<score_zero>();
        restart.SetActive(false);
        var spawner = new GameObject("spawner").AddComponent<spawn_ananas>();
        spawner.ananas = ananas;
        // The spawner's pizza field gets the head object.
        spawner.pizza = head;
    }

    public static void Command(string line)
    {
        // Removing empty entries lets extra spaces pass. A blank line does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "click":
                case "enter":
                case "exit":
                    // A missing name throws IndexOutOfRangeException, which the catch below
                    // reports. Only active objects are found.
                    var target = GameObject.Find(words[1]);
                    if (target == null) Console.WriteLine("not on screen: " + words[1]);
                    else target.SendMessage(words[0] == "click" ? "OnMouseUpAsButton" : words[0] == "enter" ? "OnMouseEnter" : "OnMouseExit");
                    break;
                case "swipe":
                    // The arguments are x1 y1 x2 y2. Fewer than four numbers throws
                    // IndexOutOfRangeException when n is indexed, and extra numbers are ignored.
                    var n = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                    Vector3 from = new(n[0], n[1], 0), to = new(n[2], n[3], 0);
                    // Input clears both flags at the end of every Step, so press and release need
                    // separate frames. A swipe therefore costs two frames: "swipe 500 300 100 300"
                    // gives a press at (500, 300), then a release at (100, 300).
                    Input.SetButton(true, from);
                    PlayerLoop.Step();
                    Input.SetButton(false, to);
                    PlayerLoop.Step();
                    break;
                case "wait":
                    // Seconds times 60, rounded: "wait 0.5" runs 30 frames and "wait 1.01" runs
                    // 61. Zero or a negative value runs none.
                    for (int frames = (int)MathF.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); frames > 0; frames--) PlayerLoop.Step();
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("cannot read: " + line);
        }
    }

    static void Show()
    {
        // Objects print in scene order. Hidden objects and the prefab, which the first load
        // dropped from the list, are left out.
        foreach (var o in SceneManager.objects.Where(o => o.activeSelf))
        {
            var t = o.transform;
            var text = o.GetComponent<Text>();
            Console.WriteLine($"{o.name} ({t.position.x:0.00}, {t.position.y:0.00}) z {t.localEulerAngles.z:0.##} scale {t.localScale.x:0.00}"
                + (text == null ? "" : $" text \"{text.text}\""));
        }
        // The first AudioSource found decides the music line. The game scene adds none, so there
        // Show prints no music line.
        var music = SceneManager.objects.Select(o => o.GetComponent<AudioSource>()).FirstOrDefault(a => a != null);
        if (music != null) Console.WriteLine("music " + (music.isPlaying ? "on" : "off"));
    }
}
