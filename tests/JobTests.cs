/*
 * Plays the example's scenes and checks what the scripts leave behind. Each test starts a scene
 * with Program.Start or Open, sends input lines such as tap, touch, drag, key, event and frames
 * through Do, and then reads the results from named objects, the Player tag, component fields and
 * PlayerPrefs. Play gives each test a PlayerPrefs file that does not exist yet. So any saved key a
 * test relies on is either set before its scene starts or written by an earlier step in the same
 * test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each job that the scripts offer, in the order of choosing, loading, the hall and the fight.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void ChoosingAHeroStoresItsCode()
    {
        Program.Start("PlayerChoose");
        // Tapping a hero button stores that hero's code under the shared Player key, which later
        // scenes read to decide which hero to show.
        Do("tap PlayerChoose ZXB");
        Assert.Equal("ZXB", PlayerPrefs.GetString("Player"));
    }

    [Fact]
    public void DeleteRemovesTheHerosOwnKeysAndLeavesTheSharedOnes()
    {
        // The visit to the hall comes first so that both the ZYF-prefixed keys and the shared
        // unprefixed keys exist; the loop then shows that Delete removes only the prefixed ones.
        Open("GameHall");
        Program.Start("PlayerChoose");
        Do("tap PlayerChoose Delete");
        foreach (string key in new[] { "Money", "Power", "MapNum", "HP_max", "ACK", "Fang", "Level" })
        {
            Assert.False(PlayerPrefs.HasKey("ZYF" + key), key);
            Assert.True(PlayerPrefs.HasKey(key), key);
        }
    }

    [Fact]
    public void BeginFillsTheBarAndAKeyOpensTheHall()
    {
        Program.Start("PlayerChoose");
        // Two frames after Begin the bar reads 50%, and twenty frames later loading is done, but
        // the scene only switches once a key is pressed.
        Do("tap PlayerChoose ZYF", "tap PlayerChoose Begin", "frames 2");
        Assert.Equal("50%", Text("ProgressText"));
        Do("frames 20");
        Assert.Equal("Press Any Key", Text("ProgressText"));
        Assert.Equal("PlayerChoose", Scene);
        Do("key", "frames 1");
        Assert.Equal("GameHall", Scene);
    }

    [Fact]
    public void TheHallShowsOnlyTheChosenHeroAndSeedsItsKeys()
    {
        Open("GameHall", "ZXX");
        // With ZXX chosen, only that hero is active under the Player tag, and its first visit
        // seeds ZXXHP_max at 100 and the shared ACK at 35.
        Assert.Equal(new[] { "ZXX" }, GameObject.FindGameObjectsWithTag("Player").Select(o => o.name));
        Assert.Equal(100f, PlayerPrefs.GetFloat("ZXXHP_max"));
        Assert.Equal(35f, PlayerPrefs.GetFloat("ACK"));
    }

    [Fact]
    public void TheJoystickWalksTheHero()
    {
        Open("GameHall");
        Do("touch 100 100", "drag 150 100", "frames 10");
        // The position is read while the hero is still to the right, before the drag back to x 50,
        // so the next asserts can compare against it; flipX true means the hero faces left.
        float right = Hero.transform.position.x;
        Do("drag 50 100", "frames 5", "release");
        Assert.True(right > 0.5f);
        Assert.True(Hero.transform.position.x < right);
        Assert.True(Hero.GetComponent<SpriteRenderer>().flipX);
    }

    [Theory]
    [InlineData("150 100", "LevelChoose", "LevelMode")]
    [InlineData("50 100", "Game", "EndlessMode")]
    [InlineData("100 150", "PlayerChoose", "")]
    public void EachDoorOpensItsScene(string drag, string scene, string mode)
    {
        Open("GameHall");
        // Each drag walks the hero for 70 frames into a different door: right opens LevelChoose in
        // LevelMode, left opens Game in EndlessMode, and y 150 returns to PlayerChoose with
        // GameMode left empty.
        Do("touch 100 100", "drag " + drag, "frames 70", "release");
        Assert.Equal(scene, Scene);
        Assert.Equal(mode, PlayerPrefs.GetString("GameMode"));
    }

    [Fact]
    public void ALevelWritesItsMapNumberAndOpensTheGame()
    {
        Open("LevelChoose");
        // Only the first level is open until one is cleared.
        Assert.NotNull(GameObject.Find("Level1"));
        Assert.NotNull(GameObject.Find("Level2Lock"));
        PlayerPrefs.SetInt("OpenLevel", 3);
        // After OpenLevel is raised to 3 the scene is started again; levels 1 to 3 are then active
        // and levels 4 and 5 show their Lock objects.
        Program.Start("LevelChoose");
        for (int i = 1; i <= 5; i++)
        {
            Assert.Equal(i <= 3, GameObject.Find("Level" + i) != null);
            Assert.Equal(i > 3, GameObject.Find("Level" + i + "Lock") != null);
        }
        Do("tap MapChoose Level3");
        // Choosing Level3 stores map number 2 under the hero's prefix, so map numbers count from
        // zero.
        Assert.Equal(2, PlayerPrefs.GetInt("ZYFMapNum"));
        Assert.Equal("Game", Scene);
        Program.Start("LevelChoose");
        Do("tap MapChoose Back");
        Assert.Equal("GameHall", Scene);
    }

    [Theory]
    [InlineData("ZXB", 0)]
    [InlineData("ZDL", 1)]
    public void AFightShowsTheHeroWithItsSavedStatsAndItsIcons(string hero, int icons)
    {
        // The hero's own ACK is saved as 77 before the fight opens, and the fight uses that saved
        // value.
        PlayerPrefs.SetFloat(hero + "ACK", 77);
        Open("Game", hero);
        Assert.Equal(hero, Hero.name);
        Assert.Equal(77f, Hero.ACK);
        Assert.NotNull(GameObject.Find("NormalUi"));
        Assert.Null(GameObject.Find("PauseMenu"));
        UIManager ui = Get<UIManager>("UIManager");
        // The super button's sprite is ui.sup[0] for ZXB and ui.sup[1] for ZDL.
        Assert.Same(ui.sup[icons], ui.super.image.sprite);
    }

    [Fact]
    public void EnemiesComeUpToTheCapWithStatsFromTheMap()
    {
        Open("LevelChoose");
        // After 500 frames on Level2 spawning has reached its cap of three, and m_EnemyCount
        // matches the objects found; 240 HP and 16.8 attack are what this map gives each enemy.
        Do("tap MapChoose Level2", "frames 500");
        Assert.Equal(3, Count("Enemy(Clone)"));
        Assert.Equal(3, Get<create>("EmManager").m_EnemyCount);
        Enemy enemy = Get<Enemy>("Enemy(Clone)");
        Assert.Equal(240f, enemy.enemyHP, 3);
        Assert.Equal(16.8f, enemy.enemyAck, 3);
    }

    [Fact]
    public void AnEnemyStopsNearTheHeroPatrolsAndShootsTheWayItFaces()
    {
        Open("Game");
        Do("touch 100 100", "drag 150 100", "frames 40", "release", "frames 70");
        GameObject enemy = GameObject.Find("Enemy(Clone)");
        Assert.False(enemy.GetComponent<Animator>().GetBool("isMove"));
        // Once the hero has walked right and waited, the enemy stands still at x 3; after a
        // further walk of 80 frames it patrols again.
        Assert.Equal(3f, enemy.transform.position.x);
        Do("touch 100 100", "drag 150 100", "frames 80", "release", "frames 120");
        Assert.True(enemy.GetComponent<Animator>().GetBool("isMove"));
        // The enemy moves right with flipX true, which is the opposite of the hero, whose flipX
        // was true while it walked left.
        Assert.True(enemy.GetComponent<SpriteRenderer>().flipX);
        Assert.True(enemy.GetComponent<Rigidbody2D>().velocity.x > 0);
        // Raising the CreateBullets animation event by hand spawns a bullet on the side the enemy
        // faces.
        Do("event Enemy(Clone) CreateBullets", "frames 5");
        Assert.True(GameObject.Find("Bullet(Clone)").transform.position.x > enemy.transform.position.x);
    }

    [Theory]
    [InlineData("ZYF", 90, 90, 2)]
    [InlineData("ZXB", 80, 0, 0)]
    public void AnAttackLowersTheEnemysHPAndIDashesButForZXBHits(string hero, float afterJ, float afterI, float dash)
    {
        Engage(hero);
        Enemy enemy = Get<Enemy>("Enemy(Clone)");
        Do("tap attack J");
        Assert.Equal(afterJ, enemy.enemyHP, 3);
        float x = Hero.transform.position.x;
        Do("tap dash I");
        Assert.Equal(afterI, enemy.enemyHP, 3);
        Assert.Equal(x + dash, Hero.transform.position.x, 3);
    }

    [Fact]
    public void AKilledEnemyGoesAfterASecondAndDropsACoin()
    {
        Engage();
        Do("tap attack J", "tap attack J", "tap attack J", "tap attack J", "tap attack J", "frames 40");
        // Forty frames after the fifth hit the dead enemy is still counted; fifteen frames later
        // it is gone, one coin has dropped, HuntCount is 1 and the live count is 0.
        Assert.Equal(1, Count("Enemy(Clone)"));
        Do("frames 15");
        Assert.Equal(0, Count("Enemy(Clone)"));
        Assert.Equal(1, Count("Coin(Clone)"));
        Assert.Equal(1, Hero.HuntCount);
        Assert.Equal(0, Get<create>("EmManager").m_EnemyCount);
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(4, 4)]
    public void NextLevelRaisesTheMapAndStartsTheHeroAfresh(int openBefore, int openAfter)
    {
        PlayerPrefs.SetInt("OpenLevel", openBefore);
        PlayerPrefs.SetString("GameMode", "LevelMode");
        Open("Game");
        Do("touch 100 100", "drag 150 100", "frames 30", "release");
        // HuntCount 5 is the LevelMode kill target, and the hero has walked off the origin, so
        // both resets after NextLevel can be seen.
        Hero.HuntCount = 5;
        Do("frames 1", "tap LevelManager NextLevel");
        Assert.Equal(new Vector3(0, 0, 0), Hero.transform.position);
        Assert.Equal(0, Hero.HuntCount);
        Assert.Equal(1, Get<create>("EmManager").nowMapNumber);
        // NextLevel raises an OpenLevel of 0 to 2 but leaves a saved 4 alone, so in these cases
        // the value is raised and never lowered.
        Assert.Equal(openAfter, PlayerPrefs.GetInt("OpenLevel"));
        Do("frames 100");
        Assert.Equal(1, Count("Enemy(Clone)"));
    }

    [Theory]
    [InlineData("LevelManager")]
    [InlineData("UIManager")]
    public void RegameResetsTheBossEnemiesWaveAndHero(string manager)
    {
        Engage();
        Do("frames 100");
        GameObject.Find("Boss").transform.position = new Vector3(0, 0, 0);
        Hero.ACK = 1;
        // Regame from either manager moves the shifted Boss back to (8,0,0), removes the enemy,
        // resets ZYF's ACK from 1 to 30, and lets spawning start again.
        Do("tap " + manager + " Regame");
        Assert.Equal(new Vector3(8, 0, 0), GameObject.Find("Boss").transform.position);
        Assert.Equal(0, Count("Enemy(Clone)"));
        // Enemies removed alive give no reward, and their removal leaves the live count at 0.
        Assert.Equal(0, Count("Coin(Clone)"));
        Assert.Equal(0, Get<create>("EmManager").m_EnemyCount);
        Assert.Equal(30f, Hero.ACK);
        Do("frames 100");
        Assert.Equal(1, Count("Enemy(Clone)"));
    }

    [Fact]
    public void ThePauseMenuStopsTimeResumesAndLeaves()
    {
        Open("Game");
        // Save runs before Pause, and pausing leaves SaveTips without text; Pause sets timeScale
        // to 0 and Back sets it to 1.
        Do("tap UIManager Save", "tap UIManager Pause");
        Assert.NotNull(GameObject.Find("PauseMenu"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Null(Text("SaveTips"));
        Do("tap UIManager Back");
        Assert.Null(GameObject.Find("PauseMenu"));
        Assert.Equal(1f, Time.timeScale);
        Do("tap UIManager Pause", "tap UIManager Menu");
        Assert.Equal("GameHall", Scene);
        Do("tap UIManager Quit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void SaveWritesTheHerosOwnKeys()
    {
        PlayerPrefs.SetInt("ZYFMoney", 100);
        PlayerPrefs.SetInt("ZYFPower", 50);
        Open("Game");
        // With 100 money, going from level 1 to 2 costs 50 and leaves 50; Save then writes level
        // 2, HP_max 210 and map number 1 under the ZYF prefix.
        Do("tap UIManager LevelUp", "tap LevelManager NextLevel", "tap UIManager Save");
        Assert.Equal("保存成功！", Text("SaveTips"));
        Assert.Equal(2, PlayerPrefs.GetInt("ZYFLevel"));
        Assert.Equal(210f, PlayerPrefs.GetFloat("ZYFHP_max"));
        Assert.Equal(1, PlayerPrefs.GetInt("ZYFMapNum"));
        Assert.Equal(50, PlayerPrefs.GetInt("ZYFMoney"));
    }

    [Fact]
    public void TheHeroPanelShowsStatsAndCostsAndLevelUpSpends()
    {
        PlayerPrefs.SetInt("ZDCMoney", 100);
        PlayerPrefs.SetInt("ZDCPower", 50);
        Open("GameHall", "ZDC");
        Do("frames 1");
        // PowerNeed reads held/needed, here 50 against 20; after LevelUp, ZDC's HP goes from 130
        // to 220 and the next level costs 75 money against the 50 left.
        Assert.Equal("生命值：130", Text("HPdata"));
        Assert.Equal("攻击成长：1", Text("ACKbase"));
        Assert.Equal("50/20", Text("PowerNeed"));
        Do("tap UIManager LevelUp", "frames 1");
        Assert.Equal("2", Text("Level"));
        Assert.Equal("生命值：220", Text("HPdata"));
        Assert.Equal("50/75", Text("MoneyNeed"));
        Do("tap UIManager OpenPlayerData");
        // ZDC's portrait is PlayerSprite[6]; closing the panel deactivates PlayerData, so Find no
        // longer returns it.
        Assert.Same(Get<UIManager>("UIManager").PlayerSprite[6], Get<Image>("PlayerImage").sprite);
        Do("tap UIManager CloasePlayerData");
        Assert.Null(GameObject.Find("PlayerData"));
    }

    [Fact]
    public void MoneyShowsWhatItHoldsAndSaveMoneyWritesIt()
    {
        PlayerPrefs.SetInt("ZYFMoney", 70);
        Open("GameHall");
        Do("frames 1");
        Assert.Equal("70", Text("Money"));
        Get<MoneyManager>("MainCamera").money = 60;
        // The hall shows ZYFMoney, but SaveMoney writes the wallet's 60 to the shared Money key.
        Do("tap MainCamera SaveMoney");
        Assert.Equal(60, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void AFloatingBaseShowsWhereTheFingerLandsAndAVariableJoystickPushesTheBody()
    {
        Program.Start("Joystick");
        // The floating base jumps to the touch point and is hidden on release; a 25 px upward drag
        // on the variable joystick gives Body a positive z velocity.
        Do("touch 320 120");
        Assert.Equal(new Vector2(320, 120), Get<RectTransform>("FloatingJoystickBackground").anchoredPosition);
        Do("release");
        Assert.Null(GameObject.Find("FloatingJoystickBackground"));
        Do("touch 700 100", "drag 700 125", "frames 10", "release");
        Assert.True(Get<Rigidbody>("Body").velocity.z > 0);
    }
}
