using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes that the scripts load, built in code as the engine would load them from the project:
/// the game's components with the names and tags that the scripts look up. Objects are made in
/// the order that the scripts' Awake methods need them. Art is blank.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Hero i takes row i of HeroStats and sprite i of the hero panel, so the three lists must keep
    /// the same order and length.
    /// </summary>
    static readonly string[] HeroCodes = { "ZYF", "ZXX", "ZYD", "ZXB", "ZDL", "ZGL", "ZDC", "ZSQ" };
    // Each hero's starting HP, attack and defence, then their growth a rank.
    static readonly float[,] HeroStats =
    {
        { 120, 30, 10, 3, 2, 1 }, { 100, 35, 8, 2, 3, 1 }, { 140, 25, 12, 4, 1, 2 }, { 90, 40, 6, 2, 3, 1 },
        { 110, 32, 9, 3, 2, 1 }, { 100, 28, 11, 2, 2, 2 }, { 130, 27, 12, 3, 1, 2 }, { 80, 45, 5, 2, 4, 1 },
    };

    public static void Build(string scene)
    {
        if (scene == "PlayerChoose")
        {
            PlayerChoose choose = Add<PlayerChoose>("PlayerChoose");
            LoadingPage loading = Add<LoadingPage>("Load");
            loading.progressBar = Add<Slider>("ProgressBar");
            loading.text = Add<Text>("ProgressText");
            choose.Load = loading.gameObject;
            // The panel starts inactive, so a search by name misses it until it is shown.
            choose.Load.SetActive(false);
        }
        if (scene == "GameHall")
        {
            // The hall's stick sits at (100, 100), where the touches that walk the hero begin.
            Joystick stick = Stick<FixedJoystick>("Joystick", 100);
            Add<HallPlayerChoose>("HallPlayerChoose").Player = Heroes(stick);
            // Heroes start at the origin: a push right reaches this door, a push left the endless
            // one, a push up the way back.
            Door("LevelModeDoor", 4, 0);
            Door("EndlessModeDoor", -4, 0);
            Door("BackChooseDoor", 0, 3);
            MainCamera();
            HeroPanel();
        }
        if (scene == "LevelChoose")
        {
            Add<MapChoose>("MapChoose");
            for (int i = 1; i <= 5; i++)
            {
                LevelManager level = Add<LevelManager>("LevelManager" + i);
                level.Num = i;
                // Hidden, and its lock shown, until the LevelManager shows it.
                level.button = new GameObject("Level" + i);
                level.button.SetActive(false);
                level.lockImage = new GameObject("Level" + i + "Lock");
            }
        }
        if (scene == "Game")
        {
            Joystick stick = Stick<FixedJoystick>("Joystick", 100);
            GameObject[] heroes = Heroes(stick);
            // The main camera object carries both the money display and the camera script.
            CameraTest cameraTest = MainCamera().gameObject.AddComponent<CameraTest>();
            cameraTest.Player = heroes;
            cameraTest.NormalUi = new GameObject("NormalUi");
            cameraTest.ZSQUi = new GameObject("ZSQUi");
            // Both hidden until CameraTest shows the one the hero uses.
            cameraTest.NormalUi.SetActive(false);
            cameraTest.ZSQUi.SetActive(false);
            UIManager ui = HeroPanel();
            ui.PauseMenu = new GameObject("PauseMenu");
            ui.SaveTips = Add<Text>("SaveTips");
            ui.attack = SkillButton("attack");
            ui.skill1 = SkillButton("skill1");
            ui.skill2 = SkillButton("skill2");
            ui.super = SkillButton("super");
            // The dash button is kept in no UIManager field and gets no icon pair; it is reached
            // only by its name.
            SkillButton("dash");
            // Two icons for each button; the hero decides which one shows, sup[0] for ZXB and
            // sup[1] for ZDL.
            ui.ack = new[] { new Sprite(), new Sprite() };
            ui.sk1 = new[] { new Sprite(), new Sprite() };
            ui.sk2 = new[] { new Sprite(), new Sprite() };
            ui.sup = new[] { new Sprite(), new Sprite() };

            create spawner = Add<create>("EmManager", "EnemyManager");
            // Enemies start at x 3, between the patrol points at x 1 and x 5.
            spawner.transform.position = new Vector3(3, 0, 0);
            spawner.enemy = Engine.Prefab("Enemy");
            // Set on the template, so every clone carries the tag.
            spawner.enemy.tag = "enemy";
            Enemy enemy = spawner.enemy.AddComponent<Enemy>();
            enemy.money = Engine.Prefab("Coin");
            enemy.money.AddComponent<Rigidbody2D>();
            enemy.Power = Engine.Prefab("PowerStone");
            enemy.Power.AddComponent<Rigidbody2D>();
            spawner.enemy.AddComponent<Animator>();
            spawner.enemy.AddComponent<Rigidbody2D>();
            spawner.enemy.AddComponent<SpriteRenderer>();
            EnemyMove move = spawner.enemy.AddComponent<EnemyMove>();
            move.speed = 1;
            move.zuoPoint = Engine.Prefab("zuoPoint").transform;
            move.zuoPoint.position = new Vector3(1, 0, 0);
            move.youPoint = Engine.Prefab("youPoint").transform;
            move.youPoint.position = new Vector3(5, 0, 0);
            move.prefab = Engine.Prefab("Bullet");
            move.prefab.AddComponent<Fly>();
            move.prefab.AddComponent<Rigidbody2D>();
            move.prefab.AddComponent<Animator>();
            move.prefab.AddComponent<SpriteRenderer>();

            Add<SkillManager>("Weapon", "Wuqi");
            LevelManager levels = Add<LevelManager>("LevelManager");
            levels.button = new GameObject("NextLevel");
            levels.lockImage = new GameObject("NextLevelLock");
            // Init_Boss returns the boss to where Awake found it, so this x of 8 must be set
            // before Awake runs.
            Add<BossBehavior>("Boss", "Boss").transform.position = new Vector3(8, 0, 0);
        }
        if (scene == "Joystick")
        {
            Stick<FixedJoystick>("FixedJoystick", 100);
            Stick<FloatingJoystick>("FloatingJoystick", 300);
            Stick<DynamicJoystick>("DynamicJoystick", 500);
            VariableJoystick variable = Stick<VariableJoystick>("VariableJoystick", 700);
            variable.joystickType = JoystickType.Dynamic;
            JoystickPlayerExample body = Add<JoystickPlayerExample>("Body");
            body.speed = 5;
            body.variableJoystick = variable;
            body.rb = body.gameObject.AddComponent<Rigidbody>();
        }
    }

    static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        // Objects that nothing looks up by tag keep the engine's default tag.
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    static GameObject[] Heroes(Joystick stick)
    {
        GameObject[] heroes = new GameObject[HeroCodes.Length];
        for (int i = 0; i < heroes.Length; i++)
        {
            PlayerGrow grow = Add<PlayerGrow>(HeroCodes[i], "Player");
            grow.HP_max = HeroStats[i, 0];
            grow.ACK = HeroStats[i, 1];
            grow.Fang = HeroStats[i, 2];
            grow.HP_base = HeroStats[i, 3];
            grow.ACK_base = HeroStats[i, 4];
            grow.Fang_base = HeroStats[i, 5];
            grow.PlayerLevel = 1;
            heroes[i] = grow.gameObject;
            heroes[i].AddComponent<PlayerDataSaveAndLoad>();
            heroes[i].AddComponent<PlayerBehavior>().joystick = stick;
            heroes[i].AddComponent<Rigidbody2D>();
            heroes[i].AddComponent<SpriteRenderer>();
            heroes[i].AddComponent<Collider2D>();
            // All start inactive; only the hero whose code is saved is woken, and an unknown code
            // wakes none.
            heroes[i].SetActive(false);
        }
        return heroes;
    }

    static void Door(string name, float x, float y)
    {
        EnterLevel door = Add<EnterLevel>(name);
        door.transform.position = new Vector3(x, y, 0);
        // A trigger, so the hero walks into the door instead of being stopped by it.
        door.gameObject.AddComponent<Collider2D>().isTrigger = true;
    }

    static MoneyManager MainCamera()
    {
        MoneyManager money = Add<MoneyManager>("MainCamera", "MainCamera");
        money.moneyUi = Add<Text>("Money");
        money.moneyNeedUi = Add<Text>("MoneyNeed");
        money.powerNeedUi = Add<Text>("PowerNeed");
        return money;
    }

    static UIManager HeroPanel()
    {
        UIManager ui = Add<UIManager>("UIManager");
        ui.PlayerData = new GameObject("PlayerData");
        ui.PlayerImage = Add<Image>("PlayerImage");
        // One sprite per hero, in HeroCodes order: ZDC, at index 6, uses PlayerSprite[6].
        ui.PlayerSprite = new Sprite[HeroCodes.Length];
        for (int i = 0; i < HeroCodes.Length; i++)
        {
            ui.PlayerSprite[i] = new Sprite();
        }
        ui.HPdata = Add<Text>("HPdata");
        ui.ACKdata = Add<Text>("ACKdata");
        ui.FYLdata = Add<Text>("FYLdata");
        ui.HPbase = Add<Text>("HPbase");
        ui.ACKbase = Add<Text>("ACKbase");
        ui.FYLbase = Add<Text>("FYLbase");
        ui.Level = Add<Text>("Level");
        return ui;
    }

    static Button SkillButton(string name)
    {
        Button button = Add<Button>(name);
        button.image = button.gameObject.AddComponent<Image>();
        button.gameObject.AddComponent<UseSkill>();
        return button;
    }

    // A stick whose touch area is the 200 px square centred on (x, 100), with its base in the middle.
    static T Stick<T>(string name, float x) where T : Joystick, new()
    {
        T stick = Add<T>(name);
        RectTransform area = stick.gameObject.AddComponent<RectTransform>();
        area.anchoredPosition = new Vector2(x, 100);
        area.sizeDelta = new Vector2(200, 200);
        stick.background = Add<RectTransform>(name + "Background");
        stick.background.anchoredPosition = area.anchoredPosition;
        // Half the stick's size, so the base's radius is 50 px: a drag of 25 px reads as 0.5, and
        // one of 100 px is held to 1.
        stick.background.sizeDelta = new Vector2(100, 100);
        stick.handle = Add<RectTransform>(name + "Handle");
        return stick;
    }
}
