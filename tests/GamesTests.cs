using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the player's scenes and taps their buttons as a user does.
public class GamesTests
{
    static readonly Color32 White = new Color32(255, 255, 255, 255);
    static readonly Color32 Black = new Color32(0, 0, 0, 255);

    /// <summary>
    /// Runs once, before the first test touches PlayerPrefs; the stub loads values from the file
    /// only on first use, so the variable must already point at the temp file then.
    /// </summary>
    static GamesTests()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.GetTempFileName());
        Scenes.Register();
    }

    public GamesTests()
    {
        foreach (string method in new[] { "get_UI_Type", "get_Show_Cm_Button", "get_Show_Video_Button" })
        {
            Environment.SetEnvironmentVariable(method, null);
        }
    }

    static string ActiveScene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// Always the current scene's Service, since each Load rebuilds the Main Camera.
    /// </summary>
    static Service Service => Camera.main.GetComponent<Service>();
    /// <summary>
    /// Ten zeros while the key is empty.
    /// </summary>
    static int[] SavedRecords => PlayerPrefsExtend.GetIntArray("TheRecordNumber", 0, 10);

    /// <summary>
    /// The extra Frame runs one Update and completes any scene load requested during Awake or
    /// Start.
    /// </summary>
    static void Load(string scene)
    {
        PlayerLoop.Load(scene);
        PlayerLoop.Frame();
    }

    /// <summary>
    /// Find skips inactive objects, so tapping a hidden button throws NullReferenceException.
    /// </summary>
    static void Tap(string button)
    {
        GameObject.Find(button).GetComponent<Button>().onClick.Invoke();
        PlayerLoop.Frame();
    }

    /// <summary>
    /// The same message that Program sends for the back key.
    /// </summary>
    static void Back()
    {
        GameObject.Find("Main Camera").SendMessage("GameExit", "");
        PlayerLoop.Frame();
    }

    static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    static string SpriteOf(string name)
    {
        return GameObject.Find(name).GetComponent<Image>().sprite.name;
    }

    // What the scripts asked of the Android side while the action ran.
    static string[] Java(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        // The console is restored in finally, so a failing action does not leave output redirected
        // for later tests.
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        // Split on Environment.NewLine, since Console.WriteLine ends each line with it.
        return Array.FindAll(writer.ToString().Split(Environment.NewLine), line => line.StartsWith("java: "));
    }

    [Fact]
    public void SplashOpensTheMainMenuOfTheUIType()
    {
        // Run(1) is four frames of 0.25 s; UI type 3 leaves the player on Splash.
        foreach (var (uiType, scene) in new[] { ("1", "Main"), ("2", "Main2"), ("3", "Splash") })
        {
            Environment.SetEnvironmentVariable("get_UI_Type", uiType);
            PlayerLoop.Load("Splash");
            PlayerLoop.Run(1);
            Assert.Equal(scene, ActiveScene);
        }
    }

    [Fact]
    public void MainMenuShowsTheCoins()
    {
        // Set before Load so the first frame shows 700; changing it afterwards checks that a
        // single later Frame refreshes the text.
        GlobalValue.Coin = 700;
        Load("Main");
        Assert.Equal("700", TextOf("CoinText"));
        GlobalValue.Coin = 800;
        PlayerLoop.Frame();
        Assert.Equal("800", TextOf("CoinText"));
    }

    [Fact]
    public void MainMenuOpensEachGame()
    {
        foreach (string game in new[] { "GuoDongOne", "GuoDongTwo", "JumpJump", "JumpDown", "JoyJump" })
        {
            Load("Main");
            string[] java = Java(() => Tap(game));
            Assert.Equal(game, ActiveScene);
            // Only the GuoDong games ask for get_UI_Type while the tap runs.
            Assert.Equal(game.StartsWith("GuoDong"), Array.IndexOf(java, "java: get_UI_Type") >= 0);
        }
    }

    [Fact]
    public void HopInIsLockedUntilACommentIsLeft()
    {
        PlayerPrefsExtend.SetIntArray("TheRecordNumber", new int[10]);
        Environment.SetEnvironmentVariable("get_Show_Cm_Button", "0");
        Load("Main");
        Assert.False(MainGameManager._instance.Lock.activeSelf);

        Environment.SetEnvironmentVariable("get_Show_Cm_Button", "1");
        Load("Main");
        Assert.True(MainGameManager._instance.Lock.activeSelf);
        Assert.Contains("java: show_Cm_Dialog 2", Java(() => Tap("HopIn")));
        Assert.Equal("Main", ActiveScene);
        Assert.False(MainGameManager._instance.Lock.activeSelf);
        Assert.Equal(1, SavedRecords[6]);
        Tap("HopIn");
        Assert.Equal("HopIn", ActiveScene);
    }

    [Fact]
    public void PurchasesGrantOnlyWhenPaid()
    {
        PlayerPrefsExtend.SetIntArray("TheRecordNumber", new int[10]);
        Load("Main");
        GlobalValue.Coin = 0;
        Assert.Equal(new[] { "java: SDKPay 1 1" }, Java(() => Tap("Buy1")));
        Assert.Equal(0, GlobalValue.Coin);

        Service service = Service;
        // Feeding "true" by hand after CallPay1 acts as a paid order: 500 coins, record 0 set, and
        // Buy1 removed.
        service.CallPay1(1);
        service.GetPayCallback("true");
        Assert.Equal(500, GlobalValue.Coin);
        Assert.Equal(1, SavedRecords[0]);
        Assert.Null(GameObject.Find("Buy1"));

        Action<int>[] pays = { service.CallPay2, service.CallPay3, service.CallPay4, service.CallPay5, service.CallPay6 };
        // Product 6 grants no coins.
        int[] grants = { 1000, 5000, 10000, 20000, 0 };
        for (int i = 0; i < pays.Length; i++)
        {
            GlobalValue.Coin = 0;
            pays[i](i + 2);
            service.GetPayCallback("true");
            Assert.Equal(grants[i], GlobalValue.Coin);
        }
        service.CallPay2(2);
        service.GetPayCallback("false");
        Assert.Equal(0, GlobalValue.Coin);
    }

    [Fact]
    public void WaitingOrderIsGrantedAsPaid()
    {
        Load("Main");
        GlobalValue.Coin = 0;
        Service.CallBudan();
        Assert.Equal(0, GlobalValue.Coin);
        // Answer "3" grants as product 3 does, 5000 coins.
        Service.GetBudanCallback("3");
        Assert.Equal(5000, GlobalValue.Coin);
    }

    [Fact]
    public void RewardedVideoGrantsForItsPlacement()
    {
        Load("Main");
        GlobalValue.Coin = 0;
        Service.CallVideo(1);
        Assert.Equal(500, GlobalValue.Coin);
        Service.order_num1 = 1;
        Service.GetVideoCallback("false");
        Assert.Equal(500, GlobalValue.Coin);

        foreach (var (scene, key, shown) in new[] { ("GuoDongOne", "totalCoins", "30"), ("JumpDown", "COINS", "20"), ("HopIn", "acorns", "100"), ("JoyJump", "ONEFALL_COINS", "30") })
        {
            PlayerPrefs.SetInt(key, 0);
            Load(scene);
            // Only HopIn has PanelGamePLay; it is hidden so the reward must show it again, and for
            // the other scenes the null makes the last check pass.
            GameObject menuPage = GameObject.Find("PanelGamePLay");
            menuPage?.SetActive(false);
            Tap(scene == "GuoDongOne" ? "MenuVideoIsReward" : "video");
            Assert.Equal(shown, PlayerPrefs.GetInt(key).ToString());
            Assert.Equal(shown, TextOf(key));
            Assert.True(menuPage?.activeSelf ?? true);
        }
    }

    [Fact]
    public void CommentGrantsCoinsAndUnlocks()
    {
        PlayerPrefsExtend.SetIntArray("TheRecordNumber", new int[10]);
        Load("GuoDongOne");
        GlobalValue.Coin = 0;
        Tap("command");
        Assert.Equal(5000, GlobalValue.Coin);
        Assert.Equal(1, SavedRecords[6]);
    }

    [Fact]
    public void RedeemCodesGrantByTheirId()
    {
        Load("Main");
        for (int id = 0; id <= 11; id++)
        {
            GlobalValue.Coin = 0;
            Service.GetEx_ID(id.ToString());
            Assert.Equal(id >= 1 && id <= 10 ? 500 * id : 0, GlobalValue.Coin);
        }
        Tap("Reward");
        Assert.Equal(0, GlobalValue.Coin);
    }

    [Fact]
    public void ServerSwitchesSetTheGlobalValuesAndButtons()
    {
        Load("Main");
        Service service = Service;
        (Action<string> callback, Func<int> value)[] switches =
        {
            (service.GetValueOfVideoCallback, () => GlobalValue.VideoAppear),
            (service.GetValueOfCommentCallback, () => GlobalValue.CommentAppear),
            (service.GetValueOfHutuiCallback, () => GlobalValue.HutuiAppear),
            (service.GetPercentCallback, () => GlobalValue.GetNoTest_BL),
            (service.GetShowAdsLevel, () => GlobalValue.GetShowAdsLevel),
            (service.GetUIType, () => GlobalValue.UITypeAppear),
        };
        foreach (var (callback, value) in switches)
        {
            // Each switch parses its answer into its GlobalValue field.
            callback("7");
            Assert.Equal(7, value());
        }

        foreach (var (scene, video, comment) in new[] { ("GuoDongOne", "video", "command"), ("JumpJump", "VideoBtn", "CommentBtn") })
        {
            Load(scene);
            // Set after Load, so the next Frame's Update is what hides or shows the buttons.
            GlobalValue.VideoAppear = 0;
            GlobalValue.CommentAppear = 0;
            PlayerLoop.Frame();
            Assert.Null(GameObject.Find(video));
            Assert.Null(GameObject.Find(comment));
            GlobalValue.VideoAppear = 1;
            GlobalValue.CommentAppear = 1;
            PlayerLoop.Frame();
            Assert.NotNull(GameObject.Find(video));
            Assert.NotNull(GameObject.Find(comment));
        }
    }

    [Fact]
    public void UnlockRecordsSurviveSceneLoads()
    {
        // An empty string makes GetIntArray return ten zeros, which Character loads.
        PlayerPrefs.SetString("TheRecordNumber", "");
        Load("Character");
        Assert.Equal(new int[10], GlobalValue.TheRecordNumber);

        int[] records = { 1, 0, 0, 0, 0, 0, 1, 0, 0, 0 };
        PlayerPrefsExtend.SetIntArray("TheRecordNumber", records);
        Load("Character");
        Assert.Equal(records, GlobalValue.TheRecordNumber);
        // Loading 5.Start saves record 5 as 1.
        Load("5.Start");
        Assert.Equal(1, SavedRecords[5]);
    }

    [Fact]
    public void InfoShowsTheDeveloperInformation()
    {
        Load("Main");
        Tap("Info");
        Assert.NotNull(GameObject.Find("Information"));
    }

    [Fact]
    public void BackKeyLeavesEachScreen()
    {
        Load("Main");
        // Back in Main only asks the activity to exit.
        Assert.Contains("java: gameExit", Java(Back));

        foreach (var (uiType, menu) in new[] { ("1", "Main"), ("2", "Main2") })
        {
            Environment.SetEnvironmentVariable("get_UI_Type", uiType);
            Load("GuoDongOne");
            Back();
            Assert.Equal(menu, ActiveScene);
        }

        Load("GuoDongOne");
        UnityEngine.Object.Destroy(GameObject.Find("Audio_Ads"));
        Back();
        Assert.Equal("GuoDongOne", ActiveScene);

        Load("JumpDown");
        GameObject.Find("Game_Controller_Canvas").transform.Find("[GAMEOVER]/B_Replay").gameObject.SetActive(true);
        Back();
        Assert.Equal("JumpDown", ActiveScene);

        // Back from Character goes to JoyJump.
        Load("Character");
        Back();
        Assert.Equal("JoyJump", ActiveScene);
    }

    [Fact]
    public void GuoDongOneMenuButtons()
    {
        // Zero in each pref: sound and music start unmuted, and the ad count starts at 0.
        PlayerPrefs.SetInt("sound", 0);
        PlayerPrefs.SetInt("music", 0);
        PlayerPrefs.SetInt("showAd", 0);
        Load("GuoDongOne");
        Tap("sound");
        Tap("music");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(GameObject.Find("water").GetComponent<AudioSource>().mute);
        Assert.Equal("soundOff", SpriteOf("sound"));
        Assert.True(Camera.main.GetComponent<AudioSource>().mute);
        Assert.Equal("musicOff", SpriteOf("music"));
        Tap("sound");
        Assert.False(GameObject.Find("water").GetComponent<AudioSource>().mute);
        Assert.Equal("soundOn", SpriteOf("sound"));
        Assert.Equal(gameManager.characterPrice.ToString(), TextOf("characterPrice"));
        Assert.Equal(gameManager.gameName, TextOf("logoText"));

        // Each retry reloads GuoDongOne, so UI is a new object; showAd reads 1, 2, then 0 on the
        // third.
        for (int i = 1; i <= gameManager.showAdAfterDeathTimes; i++)
        {
            GameObject before = GameObject.Find("UI");
            Tap("retry");
            Assert.NotSame(before, GameObject.Find("UI"));
            Assert.Equal(i < gameManager.showAdAfterDeathTimes ? i : 0, PlayerPrefs.GetInt("showAd"));
        }

        foreach (var (uiType, menu) in new[] { ("1", "Main"), ("2", "Main2") })
        {
            Environment.SetEnvironmentVariable("get_UI_Type", uiType);
            Load("GuoDongOne");
            Tap("back");
            Assert.Equal(menu, ActiveScene);
        }
    }

    [Fact]
    public void JumpJumpMenuButtons()
    {
        // Sound at 1 starts muted, as the first check expects.
        PlayerPrefs.SetInt("lamp", 0);
        PlayerPrefs.SetInt("sound", 1);
        PlayerPrefs.SetInt("ads", 0);
        Load("JumpJump");
        Assert.True(GameObject.Find("jUI").GetComponent<AudioSource>().mute);
        Assert.Equal(White, Camera.main.backgroundColor);

        Tap("lamp");
        // The extra frame lets Update apply the dark colours.
        PlayerLoop.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("lamp"));
        Assert.Equal(Black, Camera.main.backgroundColor);
        Assert.Equal(White, GameObject.Find("score").GetComponent<Text>().color);
        Assert.Equal("lampOff", SpriteOf("lamp"));
        Assert.Equal("turnbackOn", SpriteOf("turnback"));

        for (int i = 1; i <= jgameManager.adShow; i++)
        {
            Tap("retry");
            Assert.Equal(i < jgameManager.adShow ? i : 0, PlayerPrefs.GetInt("ads"));
        }
        Tap("turnback");
        Assert.Equal("Main", ActiveScene);
    }

    [Fact]
    public void GameOverKeepsTheBestScore()
    {
        PlayerPrefs.SetInt("highScore", 10);
        PlayerPrefs.SetInt("score", 5);
        Load("GuoDongOne");
        gameOver over = GameObject.Find("gameOver").GetComponent<gameOver>();
        Assert.Equal(new[] { "java: show_Inter_Ad" }, Java(over.gameOverVoid));
        Assert.Equal(10, PlayerPrefs.GetInt("highScore"));
        Assert.Equal("5", TextOf("score"));
        Assert.Equal("10", TextOf("Hscore"));

        // A score above the best replaces it.
        PlayerPrefs.SetInt("score", 12);
        over.gameOverVoid();
        Assert.Equal(12, PlayerPrefs.GetInt("highScore"));
        Assert.Equal("12", TextOf("Hscore"));
    }

    [Fact]
    public void RequestsWithNoAnswerReachTheActivity()
    {
        Load("Main");
        Service service = Service;
        string[] java = Java(() =>
        {
            service.CallInMenu();
            service.CallInGame();
            service.CallCheckAgain();
            service.CallShowToast("hello");
            service.OpenMoreGame();
            service.CallHutui();
        });
        // Expected in call order; none of these gets an answer.
        Assert.Equal(new[] { "java: in_Maps_Screen", "java: in_Game_Screen", "java: checkSendFlag_Again", "java: showToast hello", "java: JD_MoreGame", "java: go_To_Hutui_App_Detail" }, java);
    }
}
