/*
 * Drives the game end to end through Host, one command at a time, and checks both the text that
 * Host.Screen renders and the messages written to the console. The constructor resets saved data,
 * redirects Console to a per-test StringWriter and starts the host, so every test begins at the
 * home scene with an empty log. Play feeds commands to Host.Do in order and returns the screen
 * afterwards, while Host.Hit and Engine.Run let a test step simulated time between hits. Parallel
 * runs are off because the tests share static state such as Console, PlayerPrefs and the
 * singletons.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter log = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test; Console is
    /// redirected before Host.Start so the start-up lines that ServicesStartWithTheHomeScene checks
    /// land in log.
    /// </summary>
    public GameTests()
    {
        Application.Quit();
        PlayerPrefs.DeleteAll();
        Console.SetOut(log);
        Host.Start();
    }

    static string Play(params string[] lines)
    {
        Array.ForEach(lines, Host.Do);
        return Host.Screen();
    }

    static int Count(string text, string pattern) => Regex.Matches(text, pattern).Count;

    /// <summary>
    /// Matches a fresh level: exactly paints grey Paint lines, then any text, then exactly balls
    /// Dot lines in the current cover colour at the end of the screen; the doubled braces emit a
    /// quantifier, so Unpainted(4, 3) yields (Paint\d ...){4}...(Dot ...){3}$.
    /// </summary>
    static string Unpainted(int paints, int balls) =>
        $"(Paint\\d \\[paint #DDDDDDFF\\]\\s+){{{paints}}}[^$]*(Dot \\[dot {GameController.s_Instance.colorCircleDTO.colorCover}\\]\\s+){{{balls}}}$";

    /// <summary>
    /// Hits segments 0, 1, 2 and so on, one per ball of the current level, with 0.2 simulated
    /// seconds after each hit.
    /// </summary>
    static void ClearLevel()
    {
        for (int i = 0; i < GameController.s_Instance.currentLevel.countBallToNextLevel; i++)
        {
            Host.Hit(i);
            Engine.Run(0.2f);
        }
    }

    [Fact]
    public void SplashFadesInThenOpensHome()
    {
        // An alpha whose first hex digit is below F shows that a part-faded title frame was
        // logged.
        Assert.Matches("Title \\[title #FFFFFF[0-9A-E]", log.ToString());
        // No capital T may come before the Play button, so the title is gone from the screen.
        Assert.Matches("^[^T]*Play \\(button\\)", Host.Screen());
    }

    [Fact]
    public void ServicesStartWithTheHomeScene()
    {
        // Start-up order: ads initialised, then the Play Games sign-in, then the banner.
        Assert.Matches("initialised\\s+Play Games: signed in\\s+Ads: banner", log.ToString());
        Assert.Equal("MusicMenu", SoundControl.s_Instance.musicSource.clip.name);
        Assert.Contains("Coin \"0\"", Host.Screen());
    }

    [Fact]
    public void StartShowsScoreBallsAndCircleOfLevelOne()
    {
        string screen = Play("click Play");
        // Level one shows four blank segments and three balls.
        Assert.Matches(Unpainted(4, 3), screen);
        Assert.Matches("Score \"0\"", screen);
        Assert.DoesNotContain("Play", screen);
    }

    [Fact]
    public void HitsPaintSegmentsAndTheLastBallOpensTheNextLevel()
    {
        Play("click Play");
        ColorCircleDTO colour = GameController.s_Instance.colorCircleDTO;
        string screen = Play("hit 0");
        // One hit paints Paint0 in the main colour, scores 1 and fills one dot.
        Assert.Matches($"Paint0 \\[paint {colour.colorMain}[^$]*Score \"1\"", screen);
        Assert.Equal(1, Count(screen, "DotFill"));
        screen = Play("hit 1", "hit 2");
        // Three hits clear level one: the next level shows five blank segments, four balls and a
        // new colour object.
        Assert.Matches(Unpainted(5, 4), screen);
        Assert.NotSame(colour, GameController.s_Instance.colorCircleDTO);
    }

    [Fact]
    public void MistakeEndsTheGameAndOnlyABetterScoreIsKept()
    {
        Play("click Play", "hit 0", "hit 1");
        // Hitting segment 1 again is the mistake; after 0.5 s the game-over buttons exist but are
        // not yet clickable.
        Host.Hit(1);
        Engine.Run(0.5f);
        Assert.Contains("Restart (button, not yet)", Host.Screen());
        Assert.Matches("GameOverScore \"2\"\\s+Best \"2\"\\s+Restart \\(button\\)", Play(""));
        Assert.Contains("leaderboard CgkIcolorcircle_best_score score 2", log.ToString());
        // A restart that scores only 1 keeps best at 2 and sends no second leaderboard report.
        Assert.Matches("GameOverScore \"1\"\\s+Best \"2\"", Play("click Restart", "hit 0", "hit 0"));
        Assert.Equal(1, Count(log.ToString(), "leaderboard"));
    }

    [Fact]
    public void AfterEightCirclesAMistakeOpensTheCoinBonusRound()
    {
        Play("click Play");
        // Eight cleared circles, then hitting segment 0 twice opens the bonus round with coins on
        // all ten segments; clearing it brings eight coins and level 9.
        for (int level = 0; level < 8; level++)
        {
            ClearLevel();
        }
        string screen = Play("hit 0", "hit 0");
        Assert.Contains("Bonus \"BONUS\"", screen);
        Assert.Equal(10, Count(screen, "Coin \\[coin"));
        ClearLevel();
        Assert.Contains("Coin \"8\"", Host.Screen());
        Assert.Equal(9, UtilsGame.level);
        // With the counter forced to 8, four more hits end on the game-over panel with one more
        // coin.
        UtilsGame.countCircleCreate = 8;
        Play("hit 0", "hit 0", "hit 0");
        Assert.Matches("Coin \"9\"\\s+GameOverScore", Play("hit 0"));
    }

    [Fact]
    public void RestartStartsANewGameAtOnce()
    {
        Play("click Play", "hit 0", "hit 0");
        int ads = Count(log.ToString(), "interstitial");
        // Restart shows one interstitial and goes straight to a fresh score of 0.
        Assert.Matches("Score \"0\"\\s+Pause", Play("click Restart"));
        Assert.Equal(ads + 1, Count(log.ToString(), "interstitial"));
    }

    [Fact]
    public void HomeShowsTheStartPanel()
    {
        string screen = Play("click Play", "hit 0", "hit 0", "click Home");
        Assert.Contains("Play (button)", screen);
        Assert.DoesNotContain("Score", screen);
    }

    [Fact]
    public void PlayOnReplaysTheLevelWithTheScoreKept()
    {
        // Hits 0, 1, 2 clear level one (score 3), hit 0 scores 4 on level two and the repeat ends
        // the game; PlayOn runs the rewarded video and redraws level two with five segments, four
        // balls and score 4.
        Play("click Play", "hit 0", "hit 1", "hit 2", "hit 0", "hit 0");
        string screen = Play("click PlayOn");
        Assert.Contains("rewarded video", log.ToString());
        Assert.Matches(Unpainted(5, 4), screen);
        Assert.Contains("Score \"4\"", screen);
    }

    [Fact]
    public void PauseStopsTimeResumeRestartsItQuitEnds()
    {
        Assert.Contains("Resume", Play("click Play", "click Pause"));
        Assert.Equal(0, Time.timeScale);
        Assert.DoesNotContain("Resume", Play("click Resume"));
        Assert.Equal(1, Time.timeScale);
        // Quit leaves the screen empty.
        Assert.Equal("", Play("click Pause", "click Quit"));
    }

    [Fact]
    public void ShopUnlocksABallForFiftyCoinsOnly()
    {
        Assert.Matches("RemoveAds[^$]*Ball0 \\[ball0[^$]*Ball1 \\[question", Play("click Shop", "click Ball1"));
        // 60 coins minus the 50-coin price leaves 10, and Ball1 turns from the question sprite to
        // its own sprite, with Selected last on screen.
        GamePlayManager.s_Instance.COIN = 60;
        string screen = Play("click Ball1");
        Assert.Matches("Coin \"10\"[^$]*Ball0[^S]*Ball1 \\[ball1[^$]*Selected[^S]*$", screen);
        Play("click Ball0");
        Assert.Equal(0, DataGame.s_Instance.IDBallSelect);
    }

    [Fact]
    public void SoundAndMusicToggle()
    {
        Assert.Contains("Sound [off", Play("click Sound", "click Music"));
        Assert.Equal(0, SoundControl.s_Instance.musicSource.volume);
        Assert.Equal(0, SoundControl.s_Instance.fxSource.volume);
        Play("click Sound");
        Assert.Equal(1, SoundControl.s_Instance.fxSource.volume);
    }

    [Fact]
    public void RateDialogOpensTheStoreOrCloses()
    {
        Assert.DoesNotContain("RateNow", Play("click Rate", "click Later"));
        Assert.DoesNotContain("RateNow", Play("click Rate", "click RateNow"));
        Assert.Contains("OpenURL market://", log.ToString());
        Assert.Equal(1, DataGame.s_Instance.IsRateGame);
    }

    [Fact]
    public void YesRunsTheActionNoOnlyCloses()
    {
        GamePlayManager.s_Instance.COIN = 5;
        // No keeps the 5 coins, while Yes runs the delete action and COIN drops to 0.
        Assert.Contains("Message \"Delete all saved data?\"", Play("click Reset"));
        Assert.DoesNotContain("Message", Play("click No"));
        Assert.Equal(5, GamePlayManager.s_Instance.COIN);
        Assert.DoesNotContain("Message", Play("click Reset", "click Yes"));
        Assert.Equal(0, GamePlayManager.s_Instance.COIN);
    }

    [Fact]
    public void PopupShowsItsTextUntilOk()
    {
        Assert.Contains("PopupText \"Color Circle", Play("click About"));
        Assert.DoesNotContain("PopupText", Play("click Ok"));
    }

    [Fact]
    public void LoadingScreenShowsPercentThenHides()
    {
        UIGamePlay before = UIGamePlay.s_Instance;
        // Host.Click starts the load without running time; 0.5 s later the text shows a two-digit
        // percent from 10 to 99, and afterwards a new UIGamePlay replaces the old one.
        Host.Click("Reload");
        Engine.Run(0.5f);
        Assert.Matches("LoadingText \"[1-9]\\d%\"", Host.Screen());
        Assert.DoesNotContain("LoadingText", Play(""));
        Assert.NotSame(before, UIGamePlay.s_Instance);
    }

    [Fact]
    public void DebugPanelShowsLoadProgressAndDeletesData()
    {
        GamePlayManager.s_Instance.COIN = 5;
        // The debug label shows a load progress below 1, and deleting data clears the saved COIN.
        Assert.Contains("Debug \"0.", Play("click Reload", "click DelAllData"));
        Assert.Equal(0, PlayerPrefs.GetInt("COIN"));
    }

    [Fact]
    public void BackgroundIsOneOfItsSprites()
    {
        Assert.Matches("Background \\[bg[0-2] ", Host.Screen());
    }

    [Fact]
    public void SequenceMovesTheArrowAndYoyosBack()
    {
        Transform arrow = GameObject.Find("Arrow").transform;
        // After 0.5 s the arrow is partway along x; after 8 s more it is back at the origin with
        // its y scale at 1, to three decimals.
        Engine.Run(0.5f);
        Assert.InRange(arrow.position.x, 0.5f, 4f);
        Engine.Run(8);
        Assert.Equal(0, arrow.position.x + arrow.position.y, 3);
        Assert.Equal(1, arrow.localScale.y, 3);
    }
}
