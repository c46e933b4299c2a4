/*
 * Drives the same scenes as the job tests but aims at their branches: odd hero codes, the limits
 * on levelling and spawning, skill cooldowns and the joystick maths. The numbers are chosen to
 * fall just either side of each limit.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : Play
{
    [Fact]
    public void ZSQNeverOpensTheLoadPanelAndGetsItsOwnUI()
    {
        Program.Start("PlayerChoose");
        // ZSQ shows no Load panel after Begin, and in Game it gets ZSQUi in place of NormalUi.
        Do("tap PlayerChoose ZSQ", "tap PlayerChoose Begin", "frames 10");
        Assert.Null(GameObject.Find("Load"));
        Program.Start("Game");
        Assert.Equal("ZSQ", Hero.name);
        Assert.NotNull(GameObject.Find("ZSQUi"));
        Assert.Null(GameObject.Find("NormalUi"));
    }

    [Fact]
    public void AnUnknownHeroCodeWakesNoHero()
    {
        // A Player code that matches no hero still opens the hall, but no object is active under
        // the Player tag.
        PlayerPrefs.SetString("Player", "ABC");
        Program.Start("GameHall");
        Do("frames 5");
        Assert.Equal("GameHall", Scene);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));
    }

    [Fact]
    public void AHerosFirstLoadSeedsItsKeysAndALaterOneKeepsThem()
    {
        PlayerPrefs.SetInt("ZYFMoney", 50);
        PlayerPrefs.SetInt("ZYFPower", 20);
        Open("Game");
        // A later visit to the hall keeps the saved level 2 and HP_max 210 and copies them into
        // the shared keys instead of seeding them again.
        Do("tap UIManager LevelUp", "tap UIManager Save");
        Program.Start("GameHall");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(210f, PlayerPrefs.GetFloat("HP_max"));
        Assert.Equal(210f, Hero.HP_max);
    }

    [Theory]
    [InlineData(14, 375, 150, 15)]
    [InlineData(15, 999, 999, 15)]
    [InlineData(1, 49, 20, 1)]
    [InlineData(1, 50, 19, 1)]
    public void LevelUpRefusesAtRank15OrWhenMoneyOrPowerIsShort(int level, int money, int power, int after)
    {
        Open("GameHall");
        Hero.PlayerLevel = level;
        MoneyManager wallet = Get<MoneyManager>("MainCamera");
        wallet.money = money;
        wallet.power = power;
        // Level 14 with 375 money levels up and spends all 375; rank 15 is the cap; at level 1, 49
        // money or 19 power falls one short of the 50 and 20 needed, and the money is kept.
        Do("frames 1", "tap UIManager LevelUp");
        Assert.Equal(after, Hero.PlayerLevel);
        Assert.Equal(after > level ? 0 : money, wallet.money);
    }

    [Theory]
    [InlineData("LevelMode", 0)]
    [InlineData("EndlessMode", 1)]
    public void OnlyLevelModeStopsSpawningAtTheKillTarget(string mode, int enemies)
    {
        PlayerPrefs.SetString("GameMode", mode);
        Open("Game");
        Hero.HuntCount = 5;
        // With HuntCount at the target of 5, LevelMode spawns nothing within 110 frames, while
        // EndlessMode still spawns one enemy.
        Do("frames 110");
        Assert.Equal(enemies, Count("Enemy(Clone)"));
    }

    [Fact]
    public void ASkillInItsCooldownDoesNothingUntilInitAttack()
    {
        Engage();
        Enemy enemy = Get<Enemy>("Enemy(Clone)");
        // The second U falls inside the cooldown and does nothing, leaving 60; after Init_Attack,
        // U hits again and brings the enemy to 0.
        Do("tap skill1 U", "tap skill1 U");
        Assert.Equal(60f, enemy.enemyHP, 3);
        Do("tap Weapon Init_Attack", "tap skill1 U");
        Assert.Equal(0f, enemy.enemyHP, 3);
    }

    [Theory]
    [InlineData(AxisOptions.Both, 0.3f, "110 110", 0, 0)]
    [InlineData(AxisOptions.Both, 0.3f, "125 100", 0.5f, 0)]
    [InlineData(AxisOptions.Both, 0, "200 100", 1, 0)]
    [InlineData(AxisOptions.Horizontal, 0, "125 125", 0.5f, 0)]
    [InlineData(AxisOptions.Vertical, 0, "125 125", 0, 0.5f)]
    public void TheDeadZoneAndAxisOptionsShapeTheInput(AxisOptions axes, float deadZone, string drag, float horizontal, float vertical)
    {
        Program.Start("Joystick");
        Joystick stick = Get<Joystick>("FixedJoystick");
        stick.axisOptions = axes;
        stick.deadZone = deadZone;
        // The radius is 50 px, so a 25 px drag gives 0.5. A drag of (10,10) has a length of about
        // 14 px, or 0.28, which is under the 0.3 dead zone, so it gives 0. A 100 px drag is
        // clamped to 1.
        Do("touch 100 100", "drag " + drag);
        Assert.Equal(horizontal, stick.Horizontal, 3);
        Assert.Equal(vertical, stick.Vertical, 3);
        Do("release");
        Assert.Equal(0f, stick.Horizontal);
    }

    [Theory]
    [InlineData("DynamicJoystick", 500, 540, 500)]
    [InlineData("DynamicJoystick", 500, 650, 600)]
    [InlineData("VariableJoystick", 700, 740, 700)]
    [InlineData("VariableJoystick", 700, 850, 800)]
    public void ADynamicBaseMovesOnlyPastItsThreshold(string stick, int x, int drag, int baseX)
    {
        Program.Start("Joystick");
        // Each dynamic base stays put for a 40 px drag, but for a 150 px drag it follows so that
        // it ends 50 px behind the finger: 650 gives 600, and 850 gives 800.
        Do("touch " + x + " 100", "drag " + drag + " 100");
        Assert.Equal(baseX, Get<RectTransform>(stick + "Background").anchoredPosition.x, 3);
        Do("release");
    }
}
