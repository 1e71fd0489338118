// The Unity player's part for this project's scenes: each builder makes the objects that the scripts use
// or look up, sets their fields as the inspector would, and wires each button to its handler.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builders run inside PlayerLoop.Load before any Awake or Start, so every field set here is in
/// place when the scripts first run; the scripts and tests find objects by name, so a renamed
/// object is no longer found.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Registration order is the build order that Application.LoadLevel indexes: Splash is 0, Main
    /// 1, Main2 2, GuoDongOne 3 and so on up to 5.Start at 10, so moving a line changes which scene
    /// an index loads.
    /// </summary>
    public static void Register()
    {
        PlayerLoop.Register("Splash", SplashScene);
        PlayerLoop.Register("Main", MainScene);
        // Main2 builds the same objects as Main; only the name that GetActiveScene reports
        // differs.
        PlayerLoop.Register("Main2", MainScene);
        PlayerLoop.Register("GuoDongOne", GuoDongOneScene);
        PlayerLoop.Register("GuoDongTwo", () => { MainCamera(); new GameObject("Audio_Ads"); });
        PlayerLoop.Register("JumpJump", JumpJumpScene);
        PlayerLoop.Register("JumpDown", JumpDownScene);
        PlayerLoop.Register("HopIn", HopInScene);
        PlayerLoop.Register("JoyJump", JoyJumpScene);
        // These two scenes hold only the Main Camera with its Service, so the unlock-record
        // loading and saving that the tests expect here comes from the camera's components.
        PlayerLoop.Register("Character", () => MainCamera());
        PlayerLoop.Register("5.Start", () => MainCamera());
    }

    static Service MainCamera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        return camera.AddComponent<Service>();
    }

    static Text TextObject(string name, GameObject parent = null)
    {
        return new GameObject(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// Each button also gets an Image, so scripts can set its sprite and the tests and the screen
    /// print can read the sprite's name.
    /// </summary>
    static Button ButtonObject(string name, UnityAction action, GameObject parent = null)
    {
        Button button = new GameObject(name, parent).AddComponent<Button>();
        button.onClick.AddListener(action);
        button.gameObject.AddComponent<Image>();
        return button;
    }

    /// <summary>
    /// Index 0 is the On sprite and 1 the Off sprite, e.g. Sprites("sound") gives soundOn and
    /// soundOff.
    /// </summary>
    static Sprite[] Sprites(string name)
    {
        return new[] { new Sprite(name + "On"), new Sprite(name + "Off") };
    }

    static void SplashScene()
    {
        MainCamera();
        // Nothing else is built; the splash test expects Main, Main2 or Splash after one second,
        // depending on the UI type.
        new GameObject("TrunToMenu").AddComponent<TrunToMenu>();
    }

    static void MainScene()
    {
        Service service = MainCamera();
        GameObject canvas = new GameObject("Canvas");
        MainGameManager manager = new GameObject("MainGameManager").AddComponent<MainGameManager>();
        manager.service = service;
        manager.CoinText = TextObject("CoinText", canvas);
        manager.Lock = new GameObject("Lock", canvas);
        // Starts inactive, so GameObject.Find misses it until a script activates it, which the
        // Info test checks.
        new GameObject("Information", canvas).SetActive(false);
        // Nested as Canvas/MainMenuBackground/Shop/MainMenuShop(Clone), with one Commodity object
        // per product under it holding that product's Buy button.
        GameObject shop = new GameObject("MainMenuShop(Clone)", new GameObject("Shop", new GameObject("MainMenuBackground", canvas)));
        Action<int>[] pays = { service.CallPay1, service.CallPay2, service.CallPay3, service.CallPay4, service.CallPay5, service.CallPay6 };
        for (int i = 1; i <= pays.Length; i++)
        {
            // A copy of i per pass: the lambdas would otherwise all share the loop variable, which
            // ends at 7, and index pays[6], past the array's end.
            int index = i;
            // Buy3, for example, calls service.CallPay3(3), passing the product number as the
            // argument.
            ButtonObject("Buy" + i, () => pays[index - 1](index), new GameObject("Commodity" + i, shop));
        }
        ButtonObject("GuoDongOne", manager.OnGuoDongOneBtnClick, canvas);
        ButtonObject("GuoDongTwo", manager.OnGuoDongTwoBtnClick, canvas);
        ButtonObject("JumpJump", manager.OnJumpJumpBtnClick, canvas);
        ButtonObject("JumpDown", manager.OnJumpDownBtnClick, canvas);
        ButtonObject("HopIn", manager.OnHopInBtnClick, canvas);
        ButtonObject("JoyJump", manager.OnJoyJumpBtnClick, canvas);
        ButtonObject("Reward", manager.OnRewardBtnClick, canvas);
        // Info, MoreGame and Hutui go straight to the Service, the game buttons through
        // MainGameManager.
        ButtonObject("Info", service.OpenInfo, canvas);
        ButtonObject("MoreGame", service.OpenMoreGame, canvas);
        ButtonObject("Hutui", service.CallHutui, canvas);
    }

    static void GuoDongOneScene()
    {
        Service service = MainCamera();
        new GameObject("mainMenu");
        UI ui = new GameObject("UI").AddComponent<UI>();
        ui.service = service;
        ui.soundSprites = Sprites("sound");
        ui.musicSprites = Sprites("music");
        ui.soundBtn = ButtonObject("sound", ui.sound);
        ui.musicBtn = ButtonObject("music", ui.music);
        // Kept as GameObjects; with VideoAppear and CommentAppear at 0, the tests expect video and
        // command to vanish from Find.
        ui.command = ButtonObject("command", ui.OnCommandBtnClick).gameObject;
        ui.video = ButtonObject("video", ui.OnVideoBtnClick).gameObject;
        ui.GameOverVideoIsReward = ButtonObject("GameOverVideoIsReward", ui.OnVideoIsReward).gameObject;
        // Both reward buttons share one handler.
        ui.MenuVideoIsReward = ButtonObject("MenuVideoIsReward", ui.OnVideoIsReward).gameObject;
        ButtonObject("rate", ui.rate);
        ButtonObject("leader", ui.leader);
        ButtonObject("retry", ui.retry);
        ButtonObject("back", ui.OnBackMainBtnClick);
        TextObject("characterPrice");
        TextObject("logoText");
        // The sound button mutes this AudioSource, per the menu test.
        new GameObject("water").AddComponent<AudioSource>();
        gameOver over = new GameObject("gameOver").AddComponent<gameOver>();
        over.score = TextObject("score");
        over.Hscore = TextObject("Hscore");
        // The Service keeps this tapToPlay; after a video, the reward test expects both the
        // totalCoins pref and this text to read 30.
        service.GuoDongOneTapToPlay = new GameObject("tapToPlay").AddComponent<tapToPlay>();
        service.GuoDongOneTapToPlay.coinsText = TextObject("totalCoins");
        // The back-key test expects back to leave GuoDongOne only while this object exists.
        new GameObject("Audio_Ads");
    }

    static void JumpJumpScene()
    {
        MainCamera();
        GameObject menu = new GameObject("mainMenu");
        GameObject game = new GameObject("jUI");
        game.AddComponent<AudioSource>();
        jUI ui = game.AddComponent<jUI>();
        ui.mainMenu = menu;
        ui.lampObjes = ButtonObject("lamp", ui.lamp).gameObject;
        ui.turnbackObjes = ButtonObject("turnback", ui.turnback).gameObject;
        ui.gameObjeMate = new Material("gameObje");
        ui.trailMate = new Material("trail");
        ui.shopMeta = new Material("shop");
        ui.gameObjeTextureMate = new Material("gameObjeTexture");
        ui.splashText = TextObject("splashText");
        ui.gameOverText = TextObject("gameOverText");
        ui.score = TextObject("score");
        ui.lampSprite = Sprites("lamp");
        ui.soundSprite = Sprites("sound");
        ui.turnbackSprite = Sprites("turnback");
        // These two get no listener and no Image, unlike ButtonObject's buttons.
        ui.VideoBtn = new GameObject("VideoBtn").AddComponent<Button>();
        ui.CommentBtn = new GameObject("CommentBtn").AddComponent<Button>();
        ui.backgame = new GameObject("backgame");
        ui.BackMenu = ButtonObject("BackMenu", ui.OnBackMenuBtnClick).gameObject;
        ButtonObject("retry", ui.retry);
        new GameObject("Audio_Ads");
    }

    static void JumpDownScene()
    {
        Service service = MainCamera();
        // Sits at Game_Controller_Canvas/[GAMEOVER]/B_Replay and starts off; once it is turned on,
        // back is expected to stay in JumpDown.
        new GameObject("B_Replay", new GameObject("[GAMEOVER]", new GameObject("Game_Controller_Canvas"))).SetActive(false);
        service.JumpDownGameController = new GameObject("Game_Controller").AddComponent<EndlessManager.Game_Controller>();
        service.JumpDownGameController.coinsText = TextObject("COINS");
        // Each game passes its own placement number: 7 here, 9 for HopIn and 11 for JoyJump, which
        // the reward test expects to give 20 COINS, 100 acorns and 30 ONEFALL_COINS.
        ButtonObject("video", () => service.CallVideo(7));
        new GameObject("Audio_Ads");
    }

    static void HopInScene()
    {
        Service service = MainCamera();
        service.HopInQMenuManager = new GameObject("QMenuManager").AddComponent<HopIn.QMenuManager>();
        service.HopInQMenuManager.acornText = TextObject("acorns");
        service.HopInQMenuManager.menuPage = new GameObject("PanelGamePLay");
        ButtonObject("video", () => service.CallVideo(9));
        new GameObject("Audio_Ads");
    }

    static void JoyJumpScene()
    {
        Service service = MainCamera();
        new GameObject("GameOverUI");
        service.JoyJumpCharacterScroller = new GameObject("CharacterScroller").AddComponent<CharacterScroller>();
        service.JoyJumpCharacterScroller.coinsText = TextObject("ONEFALL_COINS");
        ButtonObject("video", () => service.CallVideo(11));
        new GameObject("Audio_Ads");
    }
}
