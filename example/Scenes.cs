// Stands in for the two Unity scenes; art and sounds are blank named placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each builder's position in SceneManager.scenes is its load index, so adding Splash first and
    /// Home second gives them 0 and 1; swapping these two lines would swap which scene a LoadScene
    /// call builds.
    /// </summary>
    public static void Register()
    {
        SceneManager.scenes.Add(Splash);
        SceneManager.scenes.Add(Home);
    }

    static void Splash()
    {
        Image title = Picture("Title", null, "title");
        // Alpha 0 makes the title start fully transparent; the splash test looks for a logged
        // frame whose alpha is below full.
        title.color = new Color(1, 1, 1, 0);
        // Serialize writes the private gameName field of SceneSwitch, handing it the title image.
        Serialize(title.gameObject.AddComponent<SceneSwitch>(), "gameName", title);

        GameObject services = Make("Services");
        services.AddComponent<Scene1Initializers>();
        services.AddComponent<AdManager>();
        services.AddComponent<GoogleGameServiceManager>();
        Make("DataGame").AddComponent<DataGame>();
        SoundControl sound = Make("SoundControl").AddComponent<SoundControl>();
        sound.musicSource = sound.gameObject.AddComponent<AudioSource>();
        sound.fxSource = sound.gameObject.AddComponent<AudioSource>();
        // One blank clip per CATEGORYSOUND member, named after it and kept in the enum's
        // declaration order.
        sound.clips = Enum.GetNames(typeof(CATEGORYSOUND)).Select(n => new AudioClip { name = n }).ToArray();

        UIAllGame all = Make("UIAllGame").AddComponent<UIAllGame>();
        // The chained assignment stores the panel both in UIAllGame.panelUniTest and in the local
        // used below.
        PanelUniTest uniTest = all.panelUniTest = Add<PanelUniTest>("PanelUniTest", all.transform);
        uniTest.txtDebug = Label("Debug", uniTest.transform);
        Btn("DelAllData", uniTest.transform, uniTest.BtnDelAllData);
        // Built inactive, so the loading panel stays hidden until it is enabled.
        PanelLoadingGame loading = Add<PanelLoadingGame>("PanelLoadingGame", all.transform, false);
        loading.imgBackground = Picture("LoadingBackground", loading.transform, "background");
        loading.fillImg = Picture("LoadingFill", loading.transform, "fill");
        loading.loadingText = Label("LoadingText", loading.transform);
        // Reload is placed on the visible debug panel rather than on the inactive loading panel;
        // the lambda captures loading and passes it the home scene's index.
        Btn("Reload", uniTest.transform, () => loading.LoadScene((int)UtilsGame.TYPESCENE.HomeScene));
    }

    static void Home()
    {
        RamdomBG bg = Make("Background").AddComponent<RamdomBG>();
        bg.myRenderer = bg.gameObject.AddComponent<SpriteRenderer>();
        // The background has exactly these three sprites to pick from, and the tests accept any of
        // bg0 to bg2.
        bg.lstSpriteBG.AddRange(new[] { Art("bg0"), Art("bg1"), Art("bg2") });
        Sequences arrow = Make("Arrow").AddComponent<Sequences>();
        // The arrow's sequence drives the arrow's own transform.
        arrow.target = arrow.transform;

        // All four game-logic components share this one GameManager object.
        GameObject manager = Make("GameManager");
        GamePlayManager gamePlay = manager.AddComponent<GamePlayManager>();
        GameController game = manager.AddComponent<GameController>();
        manager.AddComponent<GameConfig>();
        manager.AddComponent<ColorController>();
        gamePlay.spriteQuestionMark = Art("question");
        gamePlay.objInGame = Make("InGame");
        // The game starts with one active circle in lstCircle, while the bonus circle is built
        // inactive under its own parent; both hang under InGame.
        game.lstCircle.Add(MakeCircle("Circle", Make("Circles", gamePlay.objInGame.transform).transform, true));
        game.circleBonus = MakeCircle("BonusCircle", Make("Bonus", gamePlay.objInGame.transform).transform, false);

        UIGamePlay ui = Make("Canvas").AddComponent<UIGamePlay>();
        Transform canvas = ui.transform;
        ui.txtCoin = Label("Coin", canvas);
        ui.groupBtn = Make("GroupBtn", canvas);
        ui.panelStart = Add<PanelStart>("PanelStart", canvas);
        Btn("Play", ui.panelStart.transform, ui.panelStart.StartGame);
        // Blocker is made inactive and stored in GamePlayManager's private uiElementBlocker field.
        Serialize(gamePlay, "uiElementBlocker", Make("Blocker", canvas, false));

        PanelMain main = ui.panelMain = Add<PanelMain>("PanelMain", canvas, false);
        main.txtScore = Label("Score", main.transform);
        main.txtBonus = Label("Bonus", main.transform, "BONUS");
        // The Bonus label already holds its text and is only hidden, so showing it needs no text
        // change.
        main.txtBonus.gameObject.SetActive(false);
        Btn("Pause", main.transform, main.BtnPause);
        PanelNumberBall balls = game.panelNumberBall = Add<PanelNumberBall>("PanelNumberBall", main.transform);
        // The dot template is kept off the canvas and inactive; its Image and its DotFill child
        // together make up one ball.
        balls.objectOrigin = Make("Dot", null, false);
        balls.objectOrigin.AddComponent<Image>().sprite = Art("dot");
        Picture("DotFill", balls.objectOrigin.transform, "dotFill");

        PanelGameOver over = ui.panelGameOver = Add<PanelGameOver>("PanelGameOver", canvas, false);
        over.txtScore = Label("GameOverScore", over.transform);
        over.txtBest = Label("Best", over.transform);
        // The three game-over buttons start non-interactable and are handed as one array to the
        // panel's private enableAndDisablingBtns; the tests expect them to read as not yet usable
        // at first and usable later.
        Button[] overButtons = { Btn("Restart", over.transform, over.BtnRestart), Btn("Home", over.transform, over.BtnGoHome), Btn("PlayOn", over.transform, over.BtnPlayOn) };
        Array.ForEach(overButtons, b => b.interactable = false);
        Serialize(over, "enableAndDisablingBtns", overButtons);

        PanelGamePause pause = ui.panelGamePause = Add<PanelGamePause>("PanelGamePause", canvas, false);
        Btn("Resume", pause.transform, pause.BtnResumeGame);
        Btn("Quit", pause.transform, pause.BtnQuit);

        PanelShop shop = ui.panelShop = Add<PanelShop>("PanelShop", canvas, false);
        shop.btnBuyAds = Btn("RemoveAds", shop.transform, shop.BtnRemoveAds).gameObject;
        Btn("CloseShop", shop.transform, () => shop.gameObject.SetActive(false));
        // Each pass builds shop item i with idBall i and appends sprite ball i to
        // gamePlay.lstSpriteBall in the same step, so the n-th sprite added pairs with the n-th
        // item.
        for (int i = 0; i < 4; i++)
        {
            ItemShop item = Add<ItemShop>("Item" + i, shop.transform);
            Serialize(item, "idBall", i);
            gamePlay.lstSpriteBall.Add(Art("ball" + i));
            // The ball image is the button's own Image, which Btn leaves without a sprite.
            item.imgBall = Btn("Ball" + i, item.transform, item.BtnUnlock).GetComponent<Image>();
            item.imgBallSelect = Picture("Selected", item.transform, "select").gameObject;
            shop.lstItemShop.Add(item);
        }
        // Shop, Rate, Reset and About all live in groupBtn, and each one calls into a panel that
        // was built inactive on the canvas.
        Btn("Shop", ui.groupBtn.transform, () => shop.gameObject.SetActive(true));

        PanelSound sound = Add<PanelSound>("PanelSound", ui.groupBtn.transform);
        // Order matters: index 0 is the on sprite and index 1 the off sprite.
        sound.spOnOff = new[] { Art("on"), Art("off") };
        // The Sound button's image comes first and the Music button's second.
        sound.imgBtnSoundMusic = new[] { Btn("Sound", sound.transform, sound.BtnSound).GetComponent<Image>(), Btn("Music", sound.transform, sound.BtnMusic).GetComponent<Image>() };

        PanelRateGame rate = Add<PanelRateGame>("PanelRateGame", canvas, false);
        rate.panelRateGameChild = Make("RateDialog", rate.transform).transform;
        Btn("RateNow", rate.panelRateGameChild, rate.BtnRateNow);
        Btn("Later", rate.panelRateGameChild, rate.BtnRemindLate);
        Btn("Rate", ui.groupBtn.transform, rate.ShowMyPanel);

        PanelConfigYesNo yesNo = Add<PanelConfigYesNo>("PanelConfigYesNo", canvas, false);
        yesNo.panelYesNoChild = Make("YesNoDialog", yesNo.transform).transform;
        yesNo.txtMsg = Label("Message", yesNo.panelYesNoChild);
        Btn("Yes", yesNo.panelYesNoChild, yesNo.ButtonYes);
        Btn("No", yesNo.panelYesNoChild, yesNo.ButtonNo);
        // UIAllGame.s_Instance is read when Reset is clicked, not when the button is built, so it
        // reaches whatever instance is set at that moment, here the one created in Splash.
        Btn("Reset", ui.groupBtn.transform, () => yesNo.ShowPanelAction("Delete all saved data?", UIAllGame.s_Instance.panelUniTest.BtnDelAllData));

        PanelPopupOk popup = Add<PanelPopupOk>("PanelPopupOk", canvas, false);
        popup.panelPopupOkChild = Make("PopupDialog", popup.transform).transform;
        popup.txtPopup = Label("PopupText", popup.panelPopupOkChild);
        Btn("Ok", popup.panelPopupOkChild, popup.ButtonClose);
        Btn("About", ui.groupBtn.transform, () => popup.ShowMyPanel("Color Circle: paint each segment once"));
    }

    /// <summary>
    /// Builds a circle of ten inactive Paint segments, each with a paint sprite, its own
    /// ColorCircle, and coin and effect images; the same builder serves both the main and the bonus
    /// circle.
    /// </summary>
    static Circle MakeCircle(string name, Transform parent, bool active)
    {
        Circle circle = Add<Circle>(name, parent, active);
        for (int i = 0; i < 10; i++)
        {
            Paint paint = Add<Paint>("Paint" + i, circle.transform, false);
            paint.gameObject.AddComponent<SpriteRenderer>().sprite = Art("paint");
            paint.colorCircle = paint.gameObject.AddComponent<ColorCircle>();
            paint.coinObj = Picture("Coin", paint.transform, "coin").gameObject;
            paint.objEffect = Picture("Effect", paint.transform, "effect").gameObject;
            circle.lstPaint.Add(paint);
        }
        return circle;
    }

    /// <summary>
    /// Creates a named object, parents it (null keeps it at the root) and sets its active state
    /// before returning it.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Shorthand for Make plus one added component of type T, returning the component instead of
    /// the object.
    /// </summary>
    static T Add<T>(string name, Transform parent, bool active = true) where T : Component, new() => Make(name, parent, active).AddComponent<T>();

    /// <summary>
    /// A null name gives a null sprite, which Btn relies on for blank button images; any other name
    /// gives a new blank sprite carrying only that name.
    /// </summary>
    static Sprite Art(string name) => name == null ? null : new Sprite { name = name };

    static Image Picture(string name, Transform parent, string sprite)
    {
        Image image = Add<Image>(name, parent);
        image.sprite = Art(sprite);
        return image;
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// Buttons are Pictures with no sprite plus a Button; assigning onClick replaces any earlier
    /// action instead of adding to it.
    /// </summary>
    static Button Btn(string name, Transform parent, Action onClick)
    {
        Button button = Picture(name, parent, null).gameObject.AddComponent<Button>();
        button.onClick = onClick;
        return button;
    }

    /// <summary>
    /// Writes a non-public instance field by reflection; if the runtime type has no such field,
    /// GetField returns null and the call throws NullReferenceException, and a value of the wrong
    /// type makes SetValue throw ArgumentException.
    /// </summary>
    static void Serialize(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
