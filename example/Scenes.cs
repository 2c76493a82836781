// The game's scenes, built in code when the scripts load them by name ("<name>-<fon>" builds the same
// scene as "<name>"): the objects named and tagged as the scripts look them up, their public fields
// wired, the prefabs kept out of the scene. There is no art: objects have no meshes or sprites.
using System;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Build(string scene)
    {
        string name = scene.Split('-')[0];
        if (name == "Main") MainScene();
        else if (name == "SelectTorus") SelectTorus();
        else if (name == "OnePlayer") Game(0, 1, 0);
        else if (name.StartsWith("Level")) Level(int.Parse(name.Substring(5)));
        else Debug.Log("no scene " + scene);
    }

    static GameObject Make(string name, GameObject parent, params Type[] parts)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        foreach (Type part in parts) g.AddComponent(part);
        return g;
    }

    static T Add<T>(string name, GameObject parent) where T : Component => Make(name, parent, typeof(T)).GetComponent<T>();

    static GameObject Panel(string name, GameObject parent, bool active = false)
    {
        GameObject g = Make(name, parent);
        g.SetActive(active);
        return g;
    }

    // A text drawn twice, as the scripts keep it: the parent Text mirrors the child.
    static Text Shadowed(string name, GameObject parent) => Add<Text>(name, Make(name + "Shadow", parent, typeof(Text)));

    // Gives each named public field of a script an object of its own, named after the field.
    static void Wire(object script, GameObject parent, bool active, params string[] fields)
    {
        foreach (string field in fields)
        {
            var f = script.GetType().GetField(field);
            GameObject g = Panel(field, parent, active);
            f.SetValue(script, f.FieldType == typeof(GameObject) ? g : g.AddComponent(f.FieldType));
        }
    }

    static db_controller Db() => Add<db_controller>("db", null);

    static void MainScene()
    {
        db_controller db = Db();
        if (GameObject.FindWithTag("DontDestroy") == null)
            Make("DontDestroy", null, typeof(DonDestroyScript), typeof(AdMob)).tag = "DontDestroy";
        GameObject canvas = Make("Canvas", null);

        GameObject menuPanel = Make("MainMenu", canvas, typeof(MainMenu));
        var menu = menuPanel.GetComponent<MainMenu>();
        menu.db = db;
        menu.MainMenuPanel = menuPanel;
        menu.Hiscore = Add<Text>("Hiscore", menuPanel);
        menu.AllScore = Shadowed("AllScore", menuPanel);
        Make("sound", menuPanel, typeof(Sound), typeof(Image)).GetComponent<Sound>().db = db;
        var play = Add<PlayClick>("Play", menuPanel);
        play.db = db;
        play.mainPanel = menuPanel;
        Wire(menu, canvas, false, "FastPlayPanel", "LeaderBoard");
        var fast = menu.FastPlayPanel.AddComponent<fastPlay>();
        fast.MainMenuPanel = menuPanel;
        fast.FastPlayPanel = menu.FastPlayPanel;

        GameObject levels = play.levelsPanel = Panel("Levels", canvas);
        GameObject names = Panel("PlayerName", canvas);
        GameObject level21 = Panel("Level21Panel", canvas);
        play.AllLevels = new GameObject[21];
        for (int n = 1; n <= 21; n++) play.AllLevels[n - 1] = LevelButton(n, levels, levels, names, level21);
        play.level1 = play.AllLevels[0];
        play.level21 = play.AllLevels[20];
        play.level21Text = play.level21.GetComponent<Level1>().LevelText;
        LevelButton(21, level21, levels, names, level21).GetComponent<Level1>().LevelsActive = true;

        Player2 players = Add<Player2>("Players", menu.FastPlayPanel);
        Player2 onOne = Add<Player2>("Level22", levels);
        play.visRnd = onOne.gameObject;
        onOne.gameObject.SetActive(false);
        foreach (Player2 p in new[] { players, onOne })
        {
            p.levels = play;
            p.playername = names;
        }

        var setName = names.AddComponent<SetNameToBase>();
        setName.db = db;
        setName.player1 = Add<InputField>("Name1", names);
        setName.player2 = Add<InputField>("Name2", names);
        setName.panel = Panel("Player3", names, true);
        setName.player3 = Add<InputField>("Name3", setName.panel);

        GameObject buy = menu.BuyPanel = Make("Buy", canvas, typeof(Visiblebuy), typeof(BuyCoin));
        buy.SetActive(false);
        var tabs = buy.GetComponent<Visiblebuy>();
        Wire(tabs, buy, true, "coinBox", "pritselBox", "SkyBox");
        Wire(tabs, buy, false, "coinGroup", "pritselGroup");
        foreach (GameObject tab in new[] { tabs.coinBox, tabs.pritselBox, tabs.SkyBox }) tab.AddComponent<Image>().enabled = tab == tabs.SkyBox;
        var shop = Add<SelectEnvirement>("Envirement", buy);
        tabs.SkyGroup = shop.gameObject;
        shop.db = db;
        shop.price = new[] { 0, 100 };
        shop.envirmentGroup = Make("Pages", shop.gameObject);
        shop.selected = new GameObject[2];
        shop.PriceTillo = new GameObject[2];
        shop.Button = new GameObject[2];
        shop.SelectButton = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject page = Make("Page" + (i + 1), shop.envirmentGroup);
            shop.selected[i] = Make("Selected", page);
            shop.PriceTillo[i] = Add<Text>("Price", page).gameObject;
            shop.PriceTillo[i].GetComponent<Text>().text = shop.price[i].ToString();
            shop.Button[i] = Make("Buy", page);
            shop.SelectButton[i] = Make("Select", page);
        }
        Wire(shop, shop.gameObject, false, "YesNoPanel", "BuyWindow");
        shop.CoinText = Shadowed("Coins", buy);
        shop.CoinText.tag = "CoinUpdate";
        shop.CoinText.gameObject.AddComponent<CoinUpdate>().db = db;
    }

    static GameObject LevelButton(int n, GameObject parent, GameObject levels, GameObject names, GameObject level21)
    {
        GameObject button = Make("Level" + n, parent, typeof(Level1), typeof(Image));
        var level = button.GetComponent<Level1>();
        level.levelNumber = n;
        level.LevelSelf = button;
        button.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        level.LevelText = Add<Text>("Text", button);
        level.LevelText.text = n.ToString();
        Wire(level, button, false, "star1", "star2", "star3", "star4", "star5", "OnClickSvet");
        level.playerName = names;
        level.Levels = levels;
        level.Level21 = level21;
        return button;
    }

    static void SelectTorus()
    {
        GameObject canvas = Make("Canvas", null);
        var shop = Add<SelectTorus>("SelectTorus", canvas);
        shop.db = Db();
        shop.TorusGroup = Make("Rings", null);
        shop.PriceGroup = Make("Prices", canvas);
        shop.SelectedGroup = Make("Marks", canvas);
        shop.SorBGroup = Make("Buttons", canvas);
        shop.price = new Text[10];
        shop.Selected = new GameObject[10];
        shop.SorB = new Button[10];
        for (int i = 0; i < 10; i++)
        {
            Make("Ring" + (i + 1), shop.TorusGroup, typeof(Renderer));
            shop.price[i] = Shadowed("Price" + (i + 1), shop.PriceGroup);
            Make("Coin", shop.price[i].gameObject);
            shop.Selected[i] = Make("Selected" + (i + 1), shop.SelectedGroup);
            shop.SorB[i] = Make("Button" + (i + 1), shop.SorBGroup, typeof(Button), typeof(Image)).GetComponent<Button>();
            Make("Label", shop.SorB[i].gameObject, typeof(Text));
        }
        shop.TorusCountOnPanel = Shadowed("Coins", canvas);
        shop.YesNoPanel = Panel("YesNo", canvas);
    }

    // A level's scene, with as many poles as its row counts, the small-ring ones last.
    static void Level(int n)
    {
        var con = new SqliteConnection("URI=file:" + Application.dataPath + "/new_baza.bytes");
        con.Open();
        var cmd = new SqliteCommand("select ShestDefault, TorusSmall from level where level = @level", con);
        cmd.Parameters.AddWithValue("@level", n);
        SqliteDataReader row = cmd.ExecuteReader();
        row.Read();
        int poles = row.GetInt32(0), small = row.GetInt32(1);
        con.Close();
        Type script = n == 1 ? typeof(Level2) : n == 2 ? typeof(global::Level) : typeof(Level).Assembly.GetType((n == 3 ? "Level" : "level") + n);
        Game(n, poles, small, script);
    }

    static void Game(int n, int poles, int small, Type script = null)
    {
        db_controller db = Db();
        GameObject floor = Make("Floor", null, typeof(newTorus), typeof(SoundPol), typeof(AudioSource), typeof(BoxCollider));
        floor.tag = "OnFlor";
        var spawner = floor.GetComponent<newTorus>();
        spawner.AllTorusBig = new GameObject[10];
        spawner.AllTorusSmall = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            spawner.AllTorusBig[i] = Ring("Torus" + (i + 1));
            spawner.AllTorusSmall[i] = Ring("TorusSmall" + (i + 1));
        }
        spawner.help = Make("Spawn", null, typeof(TorusCreatedCheck), typeof(BoxCollider)).transform;
        spawner.help.position = new Vector3(4.83f, 1, -3);
        spawner.MatTorus = new Material();

        GameObject camera = Make("Main Camera", null, typeof(OnePlayer), typeof(main), typeof(DragTorus));
        camera.tag = "MainCamera";
        if (script != null) camera.AddComponent(script);
        var game = camera.GetComponent<main>();
        game.db = db;
        game.mat = new Material();
        game.MainCam = camera.AddComponent<AudioSource>();
        game.OnPol = floor.GetComponent<AudioSource>();
        GameObject canvas = Make("Canvas", null);
        Wire(game, canvas, true, "PritselText", "TorusBigText", "TorusSmallText", "ShestText", "PlayerName");
        Wire(game, canvas, false, "PausePanel", "NewGame", "NextPlayer", "ResultPlayerPanel");
        Make("Repeat", game.PausePanel);
        Wire(game, game.NewGame, true, "newGameTorus", "newGameTorusSmall", "newGameShest", "newGamePritsel", "ScoreOnNextLevel");
        Wire(game, game.NewGame, false, "NextLevelSprite", "Star1", "Star2", "Star3", "Star4", "Star5");
        Wire(game, game.NextPlayer, true, "NameOnNextPlayerPanel");
        Wire(game, game.ResultPlayerPanel, true, "First", "Second", "Third", "Score1", "Score2", "Score3", "Torus1", "Torus2", "Torus3",
            "Shest1", "Shest2", "Shest3", "FirstResultImage", "SecondResultImage", "ThirdResultImage");
        Wire(game, game.ResultPlayerPanel, false, "DRAWGAME");
        var one = camera.GetComponent<OnePlayer>();
        one.db = db;
        Wire(one, canvas, true, "Score");
        Wire(one, game.NewGame, false, "NewRecordText");
        var drag = camera.GetComponent<DragTorus>();
        drag.Pritsel = Bonus("Pritcel", "Marker", typeof(givePritsel), typeof(RotatePritcel), typeof(AudioSource), typeof(BoxCollider));
        drag.TorusCoin = Bonus("TorusCoin", "Ring");
        Make("Coin", drag.TorusCoin.transform.GetChild(0).gameObject, typeof(giveTorus), typeof(BoxCollider), typeof(AudioSource));
        Text coins = Add<Text>("Coins", canvas);
        coins.tag = "CoinUpdate";
        coins.gameObject.AddComponent<CoinUpdate>().db = db;

        var shests = new GameObject[poles];
        for (int i = 0; i < poles; i++)
        {
            shests[i] = Make("Shest" + (i + 1), null, typeof(pointPlus), typeof(sound), typeof(BoxCollider));
            shests[i].tag = "Shest";
            shests[i].GetComponent<pointPlus>().parent = Make("Spot" + (i + 1), null);
        }
        if (poles == 1) one.Shest = shests[0];
        var level = camera.GetComponent<Level>();
        if (level == null) return;
        level.ShestBig = shests[..(poles - small)];
        level.ShestSmall = shests[(poles - small)..];
    }

    // A ring: its body tagged "Torus", a part that sounds where it hits, and the "Point" that scores.
    static GameObject Ring(string name)
    {
        GameObject ring = Make(name, null, typeof(Rigidbody), typeof(BoxCollider), typeof(SelfDestroy));
        ring.tag = "Torus";
        GameObject body = Make("Body", ring, typeof(Renderer), typeof(BoxCollider));
        body.tag = "Sound";
        Make("Point", body, typeof(BoxCollider)).tag = "Point";
        return Engine.Prefab(ring);
    }

    static GameObject Bonus(string tag, string child, params Type[] parts)
    {
        GameObject bonus = Make(tag, null);
        bonus.tag = tag;
        Make(child, bonus, parts);
        return Engine.Prefab(bonus);
    }
}
