/*
 * Tests the lion and crocodile game scripts by sending text commands through Program.Act, such as
 * "stick", "wait", "touch", "show"/"hide" and button names. They then check Lion animator bools,
 * which objects are active, PlayerPrefs, static counters and captured console text. xUnit builds a
 * new instance for each test, so the constructor runs every time: it captures Console output first
 * and then loads the level, so prints made during loading are captured too.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the scripts' static state, never run in parallel.
public class JobTests
{
    /// <summary>
    /// Holds only this test's console text, because each test gets its own instance and its own
    /// SetOut.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Console.SetOut(output);
        // Reloading resets shared static state between tests; the HealthBar test relies on this
        // putting Healthnew.health back to 100.
        Program.LoadLevel();
    }

    static void Act(params string[] lines)
    {
        foreach (var line in lines)
            Program.Act(line);
    }

    static GameObject O(string name) => Program.Find(name);
    static int Pref(string key) => PlayerPrefs.GetInt(key);
    static bool Anim(string parameter) => O("Lion").GetComponent<Animator>().GetBool(parameter);

    /// <summary>
    /// activeSelf reads only the object's own active flag, not whether a parent hides it.
    /// </summary>
    static void Seen(bool shown, params string[] names)
    {
        foreach (var name in names)
            Assert.Equal(shown, O(name).activeSelf);
    }

    // The parameter is set now and still after waiting `before`, and cleared 0.2 s later.
    static void Lasts(string parameter, string before)
    {
        Assert.True(Anim(parameter));
        // With "0.9", the parameter must still be set at 0.9 s and be cleared by 1.1 s.
        Act("wait " + before);
        Assert.True(Anim(parameter));
        Act("wait 0.2");
        Assert.False(Anim(parameter));
    }

    [Fact]
    public void LionMovesWithTheJoystick()
    {
        Act("stick 1");
        Assert.True(Anim("canMove"));
        // The value is set straight on the joystick component, and a zero-length wait then lets
        // per-frame code read it.
        O("JoyStick").GetComponent<EasyJoystick>().JoystickValue = new Vector2 { x = 1 };
        Act("wait 0");
        Assert.False(Anim("canMove"));
        Act("stick -1");
        // With the joystick reference nulled, "stick 0" must not throw and must still leave
        // canMove set.
        O("Lion").GetComponent<GUIFirstDirect>().joystick = null;
        Act("stick 0");
        Assert.True(Anim("canMove"));
    }

    [Fact]
    public void LionRoars()
    {
        Act("RoarBtnDown");
        Seen(true, "LionRoarSound");
        Assert.Contains("Lion Roaring", output.ToString());
        Lasts("Roar", "0.9");
        Seen(false, "LionRoarSound");
        // Pressing and releasing at once leaves Roar cleared, yet the roar sound object stays
        // active.
        Act("RoarBtnDown", "RoarBtnUp");
        Assert.False(Anim("Roar"));
        Seen(true, "LionRoarSound");
    }

    [Fact]
    public void LionAttacks()
    {
        Act("AttackBtnDown");
        Seen(true, "LionAttackSound");
        Lasts("Attack", "0.9");
        Seen(false, "LionAttackSound");
        Act("AttackBtnDown", "AttackBtnUp");
        Assert.False(Anim("Attack"));
    }

    [Fact]
    public void LionJumps()
    {
        Act("JumpBtnDown");
        Lasts("Jump", "0.9");
    }

    [Fact]
    public void LionBitesWhatItTouches()
    {
        foreach (var tag in new[] { "SecondPlayer", "Props" })
        {
            Act("touch " + tag);
            Seen(true, "LionAttackSound");
            Lasts("Bite", "0.7");
            Seen(false, "LionAttackSound");
        }
        // A "Hit" tag doesn't make the lion bite, and no attack sound plays.
        Act("touch Hit");
        Assert.False(Anim("Bite"));
        Seen(false, "LionAttackSound");
    }

    [Fact]
    public void AttackSoundButtons()
    {
        Act("AttackSoundOn");
        Seen(true, "LionAttackSound");
        Act("AttackSoundOff");
        Seen(false, "LionAttackSound");
    }

    [Fact]
    public void CrocodileWalksOrRuns()
    {
        var walk = O("CrocWalk").transform;
        var run = O("CrocRun").transform;
        // Gives the walking crocodile a distinct pose, so that copying it onto the runner shows up
        // in the comparison.
        walk.position = new Vector3 { x = 1 };
        walk.rotation = new Quaternion { y = 1 };
        Act("CrocodileRun");
        Seen(true, "CrocRun");
        Seen(false, "CrocWalk");
        Assert.Equal((walk.position, walk.rotation), (run.position, run.rotation));
        run.position = new Vector3 { y = 2 };
        run.rotation = new Quaternion { w = 1 };
        // The same command toggles back and copies the pose the other way, and a third call
        // toggles again.
        Act("CrocodileRun");
        Seen(true, "CrocWalk");
        Seen(false, "CrocRun");
        Assert.Equal((run.position, run.rotation), (walk.position, walk.rotation));
        Act("CrocodileRun");
        Seen(true, "CrocRun");
    }

    [Fact]
    public void CrocodileIsHit()
    {
        Assert.Equal(100, Healthnew.health);
        Act("touch Hit");
        // One Hit costs 20 (100 to 80), while touching SecondPlayer costs nothing.
        Assert.Equal(80, Healthnew.health);
        Act("touch SecondPlayer");
        Assert.Equal(80, Healthnew.health);
        var manager = O("Crocodile").GetComponent<HealthManager>();
        manager.FncTakeDamage(15);
        // This health is kept on the component and checked separately from Healthnew.health.
        Assert.Equal(85, manager._myHealth);
    }

    [Fact]
    public void HealthBar()
    {
        Healthnew.health = 5;
        Program.LoadLevel();
        Assert.Equal(100, Healthnew.health);
        Healthnew.health = 40;
        Act("wait 0");
        // The fill is health over 100, so 40 gives 0.4.
        Assert.Equal(0.4f, O("HealthBar").GetComponent<UnityEngine.UI.Image>().fillAmount);
    }

    [Fact]
    public void LevelFailed()
    {
        Healthnew.health = 10;
        Act("wait 0");
        Seen(false, "LevelFailed");
        // At 10 health, one Hit of 20 takes the crocodile below zero, which shows the failure
        // panel.
        Act("touch Hit");
        Seen(true, "LevelFailed");
    }

    [Fact]
    public void LevelComplete()
    {
        // Starting at level 1 makes the expected advance to 2 concrete.
        PlayerPrefs.SetInt("Active_Levels", 1);
        var coins = Pref("Coins");
        var unlocked = Pref("_levelsUnlock");
        KilledCount.KilledPeople = 3;
        Act("show LevelComplete");
        Assert.Equal(0, KilledCount.KilledPeople);
        Assert.Equal(2, Pref("Active_Levels"));
        Assert.Equal(unlocked + 1, Pref("_levelsUnlock"));
        Assert.Equal(coins + 100, Pref("Coins"));
        Assert.Equal(coins + 100, gamecomplete.CoinsDetection);
        Seen(false, "Map", "JoyStick");
        Assert.Contains("interstitial", output.ToString());
        Act("hide LevelComplete");
        Seen(true, "Map", "JoyStick");
        Act("show LevelComplete");
        // A second showing must not advance the level or unlock count again.
        Assert.Equal(2, Pref("Active_Levels"));
        Assert.Equal(unlocked + 1, Pref("_levelsUnlock"));
    }

    [Fact]
    public void PausePanel()
    {
        Act("show Pause");
        Seen(false, "JoyStick", "PauseButton");
        Act("hide Pause");
        Seen(true, "JoyStick", "PauseButton");
    }

    [Fact]
    public void AdPanel()
    {
        Act("show Ads");
        Seen(false, "Map");
        Assert.Contains("interstitial ad shown", output.ToString());
        Act("hide Ads");
        Seen(true, "Map");
    }

    [Fact]
    public void BackToMenu()
    {
        // Act returns false for GameBack, after which the scene is "Mymenu" and no objects remain.
        Assert.False(Program.Act("GameBack"));
        Assert.Equal("Mymenu", Engine.scene);
        Assert.Empty(Engine.objects);
    }
}
