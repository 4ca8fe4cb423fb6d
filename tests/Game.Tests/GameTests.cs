/*
 * xUnit tests that build the menu scene fresh and drive it through the stub engine, stepping
 * frames directly or through Play.Command. They check transforms, which objects are in the scene
 * and visible, the static game counters, saved prefs and the ad stub's record. The engine, the
 * prefs and the game scripts keep their state in static fields shared by every test. The
 * constructor therefore resets that state before calling Play.Start, and xUnit runs tests of one
 * class one after another.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test. With
    /// frameCount at 0, Time.time starts at zero.
    /// </summary>
    public GameTests()
    {
        Time.frameCount = 0;
        PlayerPrefs.DeleteAll();
        Advertisement.isInitialized = false;
        Advertisement.shown.Clear();
        score.count = 0;
        game_over.count = 0;
        // A game over leaves both speeds at 0, as a later test asserts. Without this reset, that
        // state would carry into the next test.
        ananas_down.speed = 6;
        swipe.speed = 4;
        Play.Start();
    }

    static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>
    /// Counting by name works because the stub's Instantiate keeps the prefab's name, and the
    /// prefab itself has already left the scene.
    /// </summary>
    static int Pineapples() => SceneManager.objects.Count(o => o.name == "ananas");

    static void Steps(int frames)
    {
        for (int i = 0; i < frames; i++) PlayerLoop.Step();
    }

    [Fact]
    public void MenuPizzaLabelAndLogoSwingBetweenTheirEnds()
    {
        Transform pizza = Find("pizza").transform, label = Find("tap_to_play").transform, logo = Find("logo").transform;
        Steps(42);
        Assert.Equal(3.5f, logo.localEulerAngles.z, 2);
        Steps(10);
        Assert.Equal(0.85f, label.localScale.x, 3);
        Steps(16);
        Assert.Equal(0.1f, pizza.position.x, 3);
        Assert.Equal(0.75f, pizza.position.y, 3);
        Steps(28);
        Assert.Equal(1f, logo.localEulerAngles.z, 2);
        Assert.True(label.localScale.x > 0.9f);
        Assert.True(pizza.position.y > 0.8f);
    }

    [Fact]
    public void MenuRainFallsAtSpeedTwoAndIsDestroyedAtTheBottom()
    {
        Steps(120);
        var pineapple = SceneManager.objects.Single(o => o.name == "ananas").transform;
        Assert.Equal(6.22f, pineapple.position.y);
        Assert.InRange(pineapple.position.x, -2.4f, 2.4f);
        Steps(300);
        // From 6.22 down to -3.78 is 10 units in 300 frames, or 5 s: 2 units per second, the speed
        // named in the test.
        Assert.Equal(-3.78f, pineapple.position.y, 2);
        Steps(5);
        Assert.DoesNotContain(pineapple.gameObject, SceneManager.objects);
    }

    [Fact]
    public void PlayResetsTheScoreAndLoadsTheGame()
    {
        // Start methods only run inside a Step, while a click runs no frame. This first step lets
        // the menu scripts start before the click.
        PlayerLoop.Step();
        score.count = 5;
        Play.Command("click play");
        Assert.NotNull(Find("head"));
        Assert.Equal(0, score.count);
        Assert.Equal(6, ananas_down.speed);
    }

    [Fact]
    public void SoundButtonsSwapAndTheChoiceHoldsAcrossLoads()
    {
        var music = Find("camera").GetComponent<AudioSource>();
        PlayerLoop.Step();
        Assert.True(music.isPlaying);
        Assert.Null(Find("sound_off"));
        Play.Command("click sound_on");
        PlayerLoop.Step();
        Assert.NotNull(Find("sound_off"));
        Assert.Null(Find("sound_on"));
        Assert.False(music.isPlaying);
        Play.Command("click sound_off");
        PlayerLoop.Step();
        Assert.NotNull(Find("sound_on"));
        Assert.True(music.isPlaying);
        Play.Command("click sound_on");
        // The menu is reloaded right after clicking, with no frame in between, so the sound choice
        // has to outlast the reload.
        SceneManager.LoadScene("menu");
        PlayerLoop.Step();
        Assert.NotNull(Find("sound_off"));
        Assert.False(Find("camera").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void AdsAreInitialisedAndTheBannerShows()
    {
        PlayerLoop.Step();
        Assert.True(Advertisement.isInitialized);
        Assert.Equal(new[] { "bannerPlacement" }, Advertisement.shown);
        Play.Command("click banner");
        // Clicking the banner adds no ad: the list still holds only the one banner.
        Assert.Single(Advertisement.shown);
    }

    [Fact]
    public void SidewaysSwipesTurnAndMoveTheHeadAtSwipeSpeedAndOthersMoveNothing()
    {
        Play.Command("click play");
        var head = Find("head").transform;
        // Vertical, diagonal and zero-length swipes, two frames each. None of them may move or
        // turn the head.
        foreach (var move in new[] { "swipe 300 100 300 500", "swipe 300 500 300 100", "swipe 100 100 400 400", "swipe 300 300 300 300" })
            Play.Command(move);
        Assert.Equal(0, head.position.x);
        Assert.Equal(0, head.localEulerAngles.z);
        Play.Command("swipe 500 300 100 350");
        Assert.Equal(180, head.localEulerAngles.z);
        Steps(15);
        // The expected value counts 16 frames at swipe.speed 4 units per second: the release frame
        // plus the 15 stepped. That is 16 × 4/60 ≈ -1.067.
        Assert.Equal(-16 * 4 / 60f, head.position.x, 3);
        Play.Command("wait 1");
        // Another 60 frames at that speed would reach about -5.07. The head instead stops at
        // -2.77, so it is held at a bound.
        Assert.Equal(-2.77f, head.position.x, 3);
        Play.Command("swipe 100 300 500 300");
        Play.Command("wait 2");
        Assert.Equal(223, head.localEulerAngles.z);
        Assert.Equal(2.81f, head.position.x, 3);
    }

    [Fact]
    public void SideButtonsMoveTheHeadWhileThePointerIsOnThem()
    {
        Play.Command("click play");
        var head = Find("head").transform;
        Play.Command("enter left");
        Assert.Equal(180, head.localEulerAngles.z);
        Play.Command("wait 0.5");
        Assert.Equal(-0.941f, head.position.x, 2);
        Play.Command("exit left");
        Play.Command("wait 0.5");
        // After "exit left", another half second leaves x unchanged.
        Assert.Equal(-0.941f, head.position.x, 2);
        Play.Command("enter right");
        Assert.Equal(223, head.localEulerAngles.z);
        Play.Command("wait 0.5");
        Assert.True(head.position.x > 0);
    }

    [Fact]
    public void MouthOpensAndClosesEveryFourTenths()
    {
        Play.Command("click play");
        var mouth = Find("mouth");
        // Hidden at 18 frames (0.3 s), shown again at 30 (0.5 s) and hidden at 54 (0.9 s).
        Steps(18);
        Assert.False(mouth.activeSelf);
        Steps(12);
        Assert.True(mouth.activeSelf);
        Steps(24);
        Assert.False(mouth.activeSelf);
    }

    [Fact]
    public void PineapplesSpawnOverThePizzaFasterAsTheScoreRises()
    {
        Play.Command("click play");
        Play.Command("swipe 500 300 100 300");
        Play.Command("wait 1");
        // With fall speed 0, spawned copies stay where they appear, so none reaches the ground or
        // the head and the count stays exact.
        ananas_down.speed = 0;
        // Each tuple gives the score, the frame on which the next spawn must happen, and the
        // swipe.speed that spawn leaves. For example, at score 12 nothing spawns for 49 frames,
        // one pineapple appears on frame 50, and swipe.speed is then 3.
        foreach (var (count, period, speed) in new[] { (6, 60, 3f), (12, 50, 3f), (18, 45, 4f), (26, 40, 3f), (34, 35, 5f), (45, 30, 6f), (46, 25, 3f) })
        {
            score.count = count;
            swipe.speed = 3;
            // Restarting the clock at zero lines each row's spawn up with its own frame count.
            Time.frameCount = 0;
            int before = Pineapples();
            Steps(period - 1);
            Assert.Equal(before, Pineapples());
            PlayerLoop.Step();
            Assert.Equal(before + 1, Pineapples());
            Assert.Equal(speed, swipe.speed);
        }
        // The swipe and wait above left the head at -2.77. Every pineapple spawned within 0.2 of
        // that x: -2.97 to -2.57.
        Assert.All(SceneManager.objects.Where(o => o.name == "ananas"), o => Assert.InRange(o.transform.position.x, -2.97f, -2.57f));
    }

    [Fact]
    public void AMissedPineappleScoresOnTheGround()
    {
        Play.Command("click play");
        // A second of falling before the head moves away makes the first pineapple land on the
        // ground instead.
        Steps(60);
        Play.Command("swipe 500 300 100 300");
        Play.Command("wait 2");
        Assert.Equal(1, score.count);
        Assert.Equal("1", Find("score").GetComponent<Text>().text);
    }

    [Fact]
    public void APineappleOnThePizzaEndsTheGameAndEveryFourthShowsTheVideo()
    {
        // Starting the counter at 2 brings the video within two games: none after the first game
        // over, one after the second.
        game_over.count = 2;
        Play.Command("click play");
        score.count = 15;
        // The head never moves, so a pineapple lands on it within 3 s. That stops both speeds,
        // shows the restart panel and saves 15 as the record.
        Play.Command("wait 3");
        Assert.Equal(0, ananas_down.speed);
        Assert.Equal(0, swipe.speed);
        Assert.NotNull(Find("restart"));
        Assert.Equal(15, PlayerPrefs.GetInt("record_score"));
        Assert.DoesNotContain("video", Advertisement.shown);
        Play.Command("click restart");
        Play.Command("wait 3");
        Assert.Contains("video", Advertisement.shown);
    }

    [Fact]
    public void RestartPanelShowsTheRecord()
    {
        PlayerPrefs.SetInt("record_score", 7);
        Play.Command("click play");
        Play.Command("wait 3");
        Assert.Equal("7", Find("restart").GetComponent<Text>().text);
    }

    [Fact]
    public void RestartReloadsTheGameAndResetsSpeedsAndScore()
    {
        Play.Command("click play");
        Play.Command("swipe 500 300 100 300");
        score.count = 3;
        Play.Command("wait 3");
        Play.Command("click restart");
        // Restart reloads the game scene, so the restart panel is hidden again and the head is
        // back at x 0.
        Assert.Null(Find("restart"));
        Assert.Equal(0, Find("head").transform.position.x);
        Assert.Equal(6, ananas_down.speed);
        // swipe.speed comes back as 3, not the 4 the constructor set.
        Assert.Equal(3, swipe.speed);
        Assert.Equal(0, score.count);
    }
}
