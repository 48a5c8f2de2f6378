// The host's part that Unity's scene and prefab files would hold: builds scene 0 (the menu), scene 1
// (the game) and the prefabs that Resources.Load asks for, in C#, with blank placeholder art, the
// scripts where their code expects them and their fields wired. The map is shared/scenes.md.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every builder here runs inside Engine.Build, whose loading flag keeps Wake from calling Awake or
/// OnEnable, so fields wired after AddComponent are already set when the scripts wake at the end of
/// the build.
/// </summary>
public static class Scenes
{
    /// <summary>Registers the scenes and prefabs, then loads scene 0, as the game's start.</summary>
    public static void Start()
    {
        Engine.scenes[0] = MenuScene;
        Engine.scenes[1] = GameScene;
        // Prefabs is built before scene 0 because the scene builders load bg0 and LevelSelection,
        // which Prefabs registers.
        Engine.Build(Prefabs);
        Engine.Load(0);
    }

    /// <summary>
    /// The parent is set before localPosition, so x and y are relative to the parent: the first
    /// snowflake, at (-6, 14.05) under the snow object on the menu camera at (-17.9, -0.99), lies
    /// at world (-23.9, 13.06).
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.localPosition = new Vector3(x, y, 0f);
        return o;
    }

    static Texture Art(string name) => new Texture { name = name };
    static Sprite Picture(string name) => new Sprite { name = name };

    static GUITexture Gui(GameObject o, string texture, float width, float height)
    {
        var gui = o.AddComponent<GUITexture>();
        gui.texture = Art(texture);
        // The inset is centred on the transform's point; since HitTest reads x and y as screen
        // fractions, the 64-pixel sound button at (0.95, 0.9) reaches 32 pixels either side of 95%
        // of the screen width.
        gui.pixelInset = new Rect(-width / 2, -height / 2, width, height);
        return gui;
    }

    /// <summary>
    /// The delegate is a method bound to the given Button_Script instance; Program's press command
    /// finds the Button by this object's name and calls it.
    /// </summary>
    static void Press(string name, GameObject parent, System.Action onClick) => Make(name, parent).AddComponent<Button>().onClick = onClick;

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static BoxCollider2D Box(GameObject o, float width, float height, bool trigger)
    {
        var box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// Both scenes share this: a camera at a fixed height tagged MainCamera, with the background
    /// and snow as its children so that they move with it, and an Ads object at the root; the
    /// camera is returned for the scene's own scripts.
    /// </summary>
    static GameObject Common(float cameraX, bool snow)
    {
        var camera = Make("Main Camera", null, cameraX, -0.9892097f);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        Make("background", camera).AddComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("bg0");
        var snowing = Make("snow", camera);
        var flakes = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // Flakes step 4 right and 6 down: i = 0 sits at (-6, 14.05) and i = 3 at (6, -3.95),
            // relative to the camera.
            flakes[i] = Make("snow" + (i + 1), snowing, 4f * i - 6f, 14.05229f - 6f * i);
            flakes[i].AddComponent<SpriteRenderer>().sprite = Picture("snow");
        }
        var falling = snowing.AddComponent<SnowFalling>();
        (falling.snow1, falling.snow2, falling.snow3, falling.snow4) = (flakes[0], flakes[1], flakes[2], flakes[3]);
        // Set after SnowFalling is wired; when false, Build's closing Wake skips the object and
        // frames skip its scripts for as long as it stays inactive.
        snowing.SetActive(snow);
        var ads = Make("Ads");
        ads.AddComponent<AdManager>();
        ads.AddComponent<UnityAdScript>();
        return camera;
    }

    static void MenuScene()
    {
        Common(-17.9f, true);
        var menu = Make("Menu");
        menu.AddComponent<AudioSource>();
        var buttons = menu.AddComponent<Button_Script>();
        var script = menu.AddComponent<MainMenu_Script>();
        var main = Make("Main dialog");
        // Each delegate is bound to the buttons component, whose four dialog fields are wired just
        // below, so that one component holds both the handlers and the dialogs.
        Press("Race", main, buttons.raceBtnScript);
        Press("Bike", main, buttons.bikeBtnScript);
        Press("About", main, buttons.aboutBtnScript);
        Press("Rate", main, buttons.rateBtnScript);
        Press("More", main, buttons.moreBtnScript);
        Press("Exit", main, buttons.exitBtnScript);
        var sound = Make("sound", main, 0.95f, 0.9f);
        Gui(sound, "sound on", 64f, 64f);
        sound.AddComponent<AudioSource>();
        var toggle = sound.AddComponent<Sound_Enable_Disable_Script>();
        toggle.soundOn = Art("sound on");
        toggle.soundOff = Art("sound off");
        var bikes = Bikes("Bike selection");
        Press("Select", bikes, buttons.selectBtnScript);
        var about = Make("About dialog");
        about.AddComponent<Gui_text>().texture = Art("about");
        Press("Close", about, buttons.removeAboutBtnScript);
        var exit = Make("Exit dialog");
        Press("Yes", exit, buttons.yesBtnScript);
        Press("No", exit, buttons.noBtnScript);
        (buttons.mainDialog, buttons.bikeSelection, buttons.aboutDialog, buttons.exitDialog) = (main, bikes, about, exit);
        (script.mainMenu, script.bikeSelection) = (main, bikes);
        // Hidden last, after the wiring; with only the main dialog active, press can reach only
        // its six buttons at the start.
        bikes.SetActive(false);
        about.SetActive(false);
        exit.SetActive(false);
    }

    /// <summary>
    /// Used by both the menu scene and the BikeSelection prefab: five bikes in a row at y = -1,
    /// from x = -17.9 to 14.25, handed to Select_Bike_ in order.
    /// </summary>
    static GameObject Bikes(string name)
    {
        var root = Make(name);
        float[] places = { -17.9f, -10.4f, -2.43f, 5.54f, 14.25f };
        var bikes = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            bikes[i] = Make("bike" + (i + 1), root, places[i], -1f);
            bikes[i].AddComponent<SpriteRenderer>().sprite = Picture("bike" + (i + 1));
        }
        var select = root.AddComponent<Select_Bike_>();
        (select.bike1, select.bike2, select.bike3, select.bike4, select.bike5) = (bikes[0], bikes[1], bikes[2], bikes[3], bikes[4]);
        return root;
    }

    static void GameScene()
    {
        // The game camera starts 0.1 left of the menu's, without snow, and gets CameraMover on top
        // of the shared parts.
        Common(-17.8f, false).AddComponent<CameraMover>();
        var game = Make("Game");
        game.AddComponent<AudioSource>();
        var buttons = game.AddComponent<Button_Script>();
        var controller = game.AddComponent<Game_Controller>();
        var complete = Make("Level complete", game);
        var score = complete.AddComponent<Update_Level_Score>();
        (score.levelText, score.timeValue) = (Label("level", complete), Label("time score", complete));
        (score.bonusValue, score.totalValue) = (Label("coin bonus", complete), Label("total", complete));
        (score.enableRewad, score.disableReward) = (Art("trophy on"), Art("trophy off"));
        // Trophies sit at x 0.4, 0.5 and 0.6, y 0.6, as screen fractions, each starting with the
        // trophy off art.
        score.trofi1 = Gui(Make("trophy1", complete, 0.4f, 0.6f), "trophy off", 64f, 64f);
        score.trofi2 = Gui(Make("trophy2", complete, 0.5f, 0.6f), "trophy off", 64f, 64f);
        score.trofi3 = Gui(Make("trophy3", complete, 0.6f, 0.6f), "trophy off", 64f, 64f);
        Press("Continue", complete, buttons.continueBtnScript);
        var failed = Make("Level failed", game);
        var over = failed.AddComponent<Game_Over_Script>();
        (over.levelText, over.timeValue) = (Label("level", failed), Label("score", failed));
        var pause = Make("Pause", game);
        Press("Resume", pause, buttons.resumeBtnScript);
        foreach (GameObject panel in new[] { complete, failed, pause })
        {
            // Every panel gets its own Replay and Menu, so three objects share each name; press
            // takes the first one on an active panel.
            Press("Replay", panel, buttons.replayBtnScript);
            Press("Menu", panel, buttons.menuBtnScript);
            panel.SetActive(false);
        }
        (controller.levelComp, controller.levelFail, controller.pauseDialog) = (complete, failed, pause);
        // Clone's own Wake returns early because loading is still set, so the copy's scripts wake
        // together with the rest of the scene when Build finishes.
        Object.Instantiate(Resources.Load("LevelSelection"));
    }

    static void Prefabs()
    {
        // Inclusive bound: bg0 to bg5, six backgrounds.
        for (int i = 0; i <= 5; i++) Resources.Register("bg" + i, Picture("bg" + i));
        for (int bike = 0; bike < 5; bike++)
            for (int part = 1; part <= 7; part++) Resources.Register("" + bike + part, Picture("" + bike + part));
        Resources.Register("LevelSelection", LevelSelection());
        Resources.Register("Helpdialog", Helpdialog());
        var particle = Make("coin particle");
        particle.tag = "Partical";
        particle.AddComponent<ParticleSystem>();
        particle.AddComponent<Renderer>();
        particle.AddComponent<Destory_partical_Script>();
        particle.AddComponent<Partical_Script>();
        Resources.Register("coin particle", particle); // a prefab: kept out of the scene
        for (int n = 1; n <= 30; n++) Resources.Register("Level" + n, Level(n, particle));
        var comingSoon = Make("ComingSoon Dialog");
        MenuButton(comingSoon, "menu", 0.4f, "menu");
        Resources.Register("ComingSoon Dialog", comingSoon);
        var menu = Make("MainMenu");
        MenuButton(menu, "Race", 0.7f, "race").AddComponent<Race_Btn_Script>();
        MenuButton(menu, "Bike", 0.5f, "setting").AddComponent<Setting_Click>();
        MenuButton(menu, "Exit", 0.3f, "exit");
        Resources.Register("MainMenu", menu);
        var bikes = Bikes("BikeSelection");
        bikes.AddComponent<MainMenu_Script>();
        Resources.Register("BikeSelection", bikes);
        var exit = Make("ExidDialog");
        foreach (string type in new[] { "yes", "no" })
        {
            // yes sits on the left at x 0.4 and no on the right at 0.6, both at y 0.15, each with
            // its own type string for Yes_Script.
            var button = Make(type, exit, type == "yes" ? 0.4f : 0.6f, 0.15f);
            Gui(button, type, 150f, 80f);
            button.AddComponent<AudioSource>();
            var yes = button.AddComponent<Yes_Script>();
            (yes.type, yes.normal, yes.press) = (type, new Vector3(1f, 1f, 1f), new Vector3(0.9f, 0.9f, 1f));
        }
        Resources.Register("ExidDialog", exit);
    }

    /// <summary>
    /// A 200 by 80 pixel button centred at x 0.5, textured with its own name, with its own
    /// Button_Script whose check string is set here.
    /// </summary>
    static GameObject MenuButton(GameObject parent, string name, float y, string check)
    {
        var button = Make(name, parent, 0.5f, y);
        Gui(button, name, 200f, 80f);
        button.AddComponent<AudioSource>();
        button.AddComponent<Button_Script>().check = check;
        return button;
    }

    /// <summary>Five tiles a page on six pages; page p lies one unit right of page p - 1 on the
    /// strip, whose x starts at ScrollScript's first stop.</summary>
    static GameObject LevelSelection()
    {
        var root = Make("LevelSelection");
        var strip = Make("strip", root, 3.03f, 0f);
        for (int n = 1; n <= 30; n++)
        {
            // Integer division (n - 1) / 5 picks the page and (n - 1) % 5 the column; the - 3.03
            // cancels the strip's x. Level 1: 0 + 0.1 + 0 - 3.03 = -2.93, world 0.1; level 7: 1 +
            // 0.1 + 0.2 - 3.03 = -1.73, world 1.3, the second tile of page two.
            var tile = Make("level" + n, strip, (n - 1) / 5 + 0.1f + 0.2f * ((n - 1) % 5) - 3.03f, 0.5f);
            Gui(tile, "tile", 120f, 120f);
            var script = tile.AddComponent<Level_Selection_Script>();
            (script.normalImage, script.lockImage, script.levelComp) = (Art("tile"), Art("locked tile"), root);
            (script.enableTropy, script.disableTropy) = (Art("trophy on"), Art("trophy off"));
            var number = Make("number", tile);
            var text = number.AddComponent<GUIText>();
            text.text = "" + n;
            number.AddComponent<Level_Selection_Text>().text = text;
            Gui(Make("lock", tile), "lock", 60f, 60f);
            // Three small trophies per tile, at x -0.03, 0 and 0.03 from the tile and 0.1 below
            // it.
            for (int i = 0; i < 3; i++) Gui(Make("trophy", tile, 0.03f * i - 0.03f, -0.1f), "trophy off", 30f, 30f);
        }
        foreach (string name in new[] { "next", "back" })
        {
            var button = Make(name, root, name == "next" ? 0.95f : 0.05f, 0.1f);
            Gui(button, name, 80f, 80f);
            button.AddComponent<ScrollScript>().scrollObject = strip;
        }
        return root;
    }

    static GameObject Helpdialog()
    {
        var help = Make("Helpdialog", null, 0.5f, 0.5f);
        // An inset as large as the screen, centred at (0.5, 0.5): the hit rectangle starts at 0.5
        // × width - width / 2 = 0, so it covers the whole screen; the screen size is read once,
        // when the prefab is built.
        Gui(help, "help", Screen.width, Screen.height);
        help.AddComponent<AudioSource>();
        help.AddComponent<HelpDialog_Script>().value = "";
        var click = help.AddComponent<Selection_Button_click>();
        (click.normal, click.press) = (new Vector3(1f, 1f, 1f), new Vector3(0.9f, 0.9f, 1f));
        return help;
    }

    /// <summary>One level: a road under the wheels, a wall behind the start at rider height, the bike
    /// with its front tire and rider, thirteen coins up to the finish line at x = 2, and the HUD.</summary>
    static GameObject Level(int n, GameObject particle)
    {
        // One value for both Level_Script.camLimit and FrontTire_Script.levelDistance, so the two
        // read the same finish.
        const float finish = 2f;
        var root = Make("Level" + n);
        root.AddComponent<AudioSource>();
        root.AddComponent<AudioSource>();
        root.AddComponent<Level_Script>().camLimit = finish;
        // The road is 40 wide and centred at x -8, so it runs from -28 to 12 with its top at y
        // -2.5; the wall spans x -21.5 to -20.5 and y -1.6 to 0. Both are solid boxes tagged road.
        Box(Make("road", root, -8f, -3f), 40f, 1f, false).gameObject.tag = "road";
        Box(Make("wall", root, -21f, -0.8f), 1f, 1.6f, false).gameObject.tag = "road";
        var hud = Make("hud", root);
        var levelLabel = Label("level label", hud, "Level");
        var level = Label("level", hud);
        var coins = Label("coins", hud, "00");
        var timeLabel = Label("time label", hud, "Time");
        var time = Label("time", hud, "00:00:00");
        var timer = hud.AddComponent<Timer_Script>();
        (timer.timeText, timer.levelText) = (time, level);
        hud.AddComponent<AudioSource>();
        var size = hud.AddComponent<Score_Size_Update>();
        (size.levelText, size.levelNo, size.bonusNo, size.timeText, size.timeValue) = (levelLabel, level, coins, timeLabel, time);
        var control = Make("controller", hud, 0.5f, 0.5f);
        Gui(control, "blank", Screen.width, Screen.height);
        control.AddComponent<AudioSource>();
        control.AddComponent<ControllerScript>();
        var brake = Make("brake", hud, 0.08f, 0.15f);
        Gui(brake, "brake", 120f, 120f);
        var stop = brake.AddComponent<StopClick>();
        (stop.normalImage, stop.pressImage) = (Art("brake"), Art("brake pressed"));
        var pause = Make("pause", hud, 0.95f, 0.9f);
        Gui(pause, "pause", 80f, 80f);
        pause.AddComponent<AudioSource>();
        pause.AddComponent<Button_Script>().check = "pause";

        // Only the bike has a Rigidbody2D; the tire, the rider and the body parts find it through
        // attachedRigidbody, so Physics never pairs them with each other.
        var bike = Make("bike", root, -18f, -2f);
        bike.AddComponent<SpriteRenderer>().sprite = Picture("bike");
        bike.AddComponent<Rigidbody2D>();
        bike.AddComponent<Bike_Script>();
        // The tire sits at world (-17, -2.3), the coins' height; its trigger box reports the road
        // and each coin it overlaps. A coin counts as hit when the centres are less than (0.6 +
        // 0.5) / 2 = 0.55 apart on x.
        var tire = Make("front tire", bike, 1f, -0.3f);
        Box(tire, 0.6f, 0.6f, true);
        tire.AddComponent<AudioSource>();
        tire.AddComponent<AudioSource>();
        var front = tire.AddComponent<FrontTire_Script>();
        (front.levelDistance, front.level) = (finish, root);
        tire.AddComponent<Front_Collider_Script>();
        var rider = Make("rider", bike, 0f, 1f);
        Box(rider, 1f, 1f, true);
        rider.AddComponent<AudioSource>();
        var body = rider.AddComponent<colliderBody_Script>();
        body.pauseButton = pause;
        (body.head, body.chest, body.arm, body.hand) = (Part(rider, "head", 1), Part(rider, "chest", 1), Part(rider, "arm", 2), Part(rider, "hand", 1));
        (body.body_down, body.thai, body.foot) = (Part(rider, "body_down", 1), Part(rider, "thai", 2), Part(rider, "foot", 1));

        for (int i = 0; i < 13; i++)
        {
            // Coins every 1.25 along x, from -15 (i = 0) to 0 (i = 12), at y -2.3.
            var coin = Make("coin", root, 1.25f * i - 15f, -2.3f);
            coin.AddComponent<SpriteRenderer>().sprite = Picture("coin");
            Box(coin, 0.5f, 0.5f, true);
            var script = coin.AddComponent<Coin_Script>();
            (script.text, script.coinPartical) = (coins, particle);
        }
        return root;
    }

    static GameObject Part(GameObject rider, string name, int joints)
    {
        // All parts share local (0, 0.1) on the rider and a solid 0.2 box; joints is how many
        // HingeJoint2D components the part gets.
        var part = Make(name, rider, 0f, 0.1f);
        part.AddComponent<SpriteRenderer>();
        Box(part, 0.2f, 0.2f, false);
        for (int i = 0; i < joints; i++) part.AddComponent<HingeJoint2D>();
        return part;
    }
}
