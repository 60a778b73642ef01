/*
 * Plays the main2 scene and checks the field's fights: the gun, the knife and the stone, with
 * battery and stone stock, enemy modes, hits on HP, and kills with their drops, story and goal
 * count. It also checks a footprint fading out. Each test starts with Game.New and runs frames
 * with Game.Wait, Program.Do or Game.Play lines such as "click character attack1" and "wait 0.1".
 * It then checks the printed lines that Game.Play returns, or the objects and static fields that
 * are left, such as battery.level, HP.hp and weaponbtn.stone.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FieldTests
{
    static enemyAI Enemy(string name)
    {
        return Game.Get<enemyAI>(name);
    }

    /// <summary>Leaves one enemy in the field, distance in front of the character and facing it.</summary>
    static enemyAI Only(string name, float distance)
    {
        // Object.Destroy removes every other active enemy at once, so the following frames see
        // only the named one.
        foreach (GameObject e in GameObject.FindGameObjectsWithTag("enemy"))
        {
            if (e.name != name)
            {
                Object.Destroy(e);
            }
        }
        enemyAI enemy = Enemy(name);
        // An enemy whose muki is "左" goes to x = distance and any other to x = -distance, so
        // Only("uneune", 2.5f) puts it at 2.5 or -2.5.
        enemy.transform.position = new Vector3(enemy.muki == "左" ? distance : -distance, 0, 0);
        return enemy;
    }

    static itemdata Stone()
    {
        // Item id 17 is the entry these tests treat as the stone.
        return itemlist.item.Find(d => d.id == 17);
    }

    [Fact]
    public void TheGunFiresAtTheNearestEnemyAndCostsBattery()
    {
        Game.New("main2");
        string screen = Game.Play("click character attack1", "wait 0.1");
        Assert.Contains("sound se17", screen);
        GameObject shot = GameObject.Find("bullet1(Clone)");
        Assert.True(shot.transform.localScale.x > 1);
        // One shot is expected to take the battery to 80; the next test reads 100 when nothing was
        // fired.
        Assert.Equal(80, battery.level);
        // After a second the bullet is gone and only uneune is hit, with 25 HP left, while woo
        // keeps 100.
        Game.Wait(1);
        Assert.False(shot);
        Assert.Equal(25, Enemy("uneune").enemyHP);
        Assert.Equal(100, Enemy("woo").enemyHP);
        Assert.Equal("80", Game.Get<Text>("batteryText").text);
    }

    [Fact]
    public void TheGunWithNoTargetOnlySoundsAndWithAnEmptyBatteryShowsThePopup()
    {
        Game.New("main2");
        // Moving the character 100 away leaves no target, so the gun sounds but makes no bullet
        // and costs no battery.
        GameObject.Find("character").transform.position = new Vector3(100, 0, 0);
        string screen = Game.Play("wait 0.1", "click character attack1");
        Assert.Contains("sound se17", screen);
        Assert.Null(GameObject.Find("bullet1(Clone)"));
        Assert.Equal(100, battery.level);

        // Once BatteryDM(100) drains the battery, the gun no longer sounds, and empty_pop appears
        // and is gone 1.1 s later.
        battery.BatteryDM(100);
        screen = Game.Play("click character attack1", "wait 1", "click character attack1");
        Assert.DoesNotContain("se17", screen);
        Assert.NotNull(GameObject.Find("empty_pop"));
        Game.Wait(1.1f);
        Assert.Null(GameObject.Find("empty_pop"));
    }

    [Fact]
    public void TheKnifeHitsTheNearestEnemyByItsLevelOnTheSideFaced()
    {
        Game.New("main2");
        // The knife level is saved before Program.Start so that the started scene can read 2.
        SaveData.SetInt(KeyHelper.getKey(KEY.initKnifeLevel), 2);
        Program.Start("main2");
        Program.Do("click character attack2");
        Assert.Equal(60, Enemy("uneune").enemyHP);
        // The knife appears 0.8 in front of the character: +0.8 by default and -0.8 once muki is
        // "左".
        Assert.Equal(0.8f, GameObject.Find("knife(Clone)").transform.position.x);

        Game.Wait(0.35f);
        Game.Get<move>("character").muki = "左";
        Program.Do("click character attack2");
        GameObject knife = GameObject.Find("knife(Clone)");
        Assert.Equal(-0.8f, knife.transform.position.x);
        // A rotation.y of 1 means the knife is turned 180 degrees, since sin(180·π/360) = 1; the
        // second cut takes uneune from 60 to 20.
        Assert.Equal(1, knife.transform.rotation.y);
        Assert.Equal(20, Enemy("uneune").enemyHP);
    }

    [Fact]
    public void TheStoneIsThrownAndTakenFromTheBag()
    {
        Game.New("main2");
        string screen = Game.Play("click character attack3", "wait 1.5");
        Assert.Contains("sound se15", screen);
        Assert.Contains("text HUD/stonetext: 4", screen);
        Assert.Equal(4, Stone().Istock);
        // The stock is expected at 4 in itemlist and in the saved item list alike, so the throw is
        // saved at once.
        Assert.Equal(4, SaveData.GetList<itemdata>(KeyHelper.getKey(KEY.itemlist), null).Find(d => d.id == 17).Istock);
        Assert.Equal(75, Enemy("uneune").enemyHP);
    }

    [Fact]
    public void TheLastStoneEmptiesTheSlotAndSwitchesToTheKnife()
    {
        Game.New("main2");
        itemdata stone = Stone();
        stone.Istock = 1;
        itemlist.item[itemlist.item.FindIndex(d => d.id == 17)] = stone;
        // With one stone left and the stone chosen, the throw is expected to empty
        // Inventory.other, clear weaponbtn.stone and save weapon 2, the value weaponbtn.weapon2
        // saves.
        weaponbtn.stone = true;
        Program.Do("click character attack3");
        Assert.Empty(Inventory.other);
        Assert.Equal(0, Stone().Istock);
        Assert.False(weaponbtn.stone);
        Assert.Equal(2, SaveData.GetInt(KeyHelper.getKey(KEY.initWepon), 0));
        Assert.Equal("0", Game.Get<Text>("stonetext").text);
        Assert.NotNull(GameObject.Find("empty_pop"));
    }

    [Fact]
    public void AnEnemySpotsChasesAttacksGivesUpAndStandsDown()
    {
        Game.New("main2");
        enemyAI woo = Enemy("woo");
        Game.Wait(0.1f);
        // woo reaches "警戒" with its warning shown within 0.1 s, and reaches "攻撃" 2 s later.
        Assert.Equal("警戒", woo.mode);
        Assert.True(woo.warning.activeSelf);
        Game.Wait(2);
        Assert.Equal("攻撃", woo.mode);
        Assert.Equal("wooattack", woo.GetComponent<Animator>().state);

        // With movemode 1, both enemies go to "待機" within 0.3 s; back at 0, woo attacks again.
        move.movemode = 1;
        Game.Wait(0.3f);
        Assert.Equal("待機", woo.mode);
        Assert.Equal("待機", Enemy("uneune").mode);
        move.movemode = 0;
        Game.Wait(0.1f);
        Assert.Equal("攻撃", woo.mode);

        // Putting the character 11 to woo's right sends woo back to "待機" and hides its warning.
        GameObject.Find("character").transform.position = new Vector3(woo.transform.position.x + 11, 0, 0);
        Game.Wait(0.1f);
        Assert.Equal("待機", woo.mode);
        Assert.False(woo.warning.activeSelf);
    }

    [Fact]
    public void AHitWakesAnIdleEnemy()
    {
        Game.New("main2");
        enemyAI hotm = Only("hotm", 5);
        // With discover at 0, hotm stays in "待機" at distance 5 until the knife hits it: it then
        // reaches "警戒" with 65 HP left.
        hotm.discover = 0;
        Game.Wait(0.1f);
        Assert.Equal("待機", hotm.mode);
        Program.Do("click character attack2");
        Game.Wait(0.1f);
        Assert.Equal("警戒", hotm.mode);
        Assert.Equal(65, hotm.enemyHP);
    }

    [Fact]
    public void AKilledEnemyDropsItemsTellsTheFirstKillStoryOnceAndCountsTheKill()
    {
        Game.New("main2");
        // The kill count starts at 4, so this kill makes 5, and goalclearedlist is expected to
        // hold only goal 9.
        SaveData.SetInt(GoalKeyHelper.getKey(GOALKEY.killEnemyNum), 4);
        enemyAI uneune = Enemy("uneune");
        uneune.enemyHP = 10;
        // A drop chance of 100 makes the jelly drop certain.
        uneune.drop[0].dropprobability = 100;
        string screen = Game.Play("click character attack2", "wait 0.1");
        Assert.False(uneune.GetComponent<PolygonCollider2D>().enabled);
        Assert.Contains("create jelly(Clone)", screen);
        Assert.Contains("sound enemySE3", screen);
        Assert.Equal("敵を倒した！", Game.Get<Text>("Text").text);
        Assert.True(SaveData.GetBool(StoryKeyHelper.getKey(STORYKEY.firstKillEnemy), false));
        Assert.Equal(5, SaveData.GetInt(GoalKeyHelper.getKey(GOALKEY.killEnemyNum), 0));
        Assert.Equal(new[] { 9 }, SaveData.GetList<int>(KeyHelper.getKey(KEY.goalclearedlist), null));
        Assert.Equal(1, PlayerPrefs.GetInt("dethflag_uneune"));
        Game.Wait(1.2f);
        Assert.False(uneune);

        // Two clicks page through the first-kill story; woo's kill then opens no MessageWindow and
        // takes the count to 6.
        Game.Play("click MessageCanvas next", "click MessageCanvas next");
        Enemy("woo").enemyHP = 10;
        Enemy("woo").knife();
        Game.Wait(0.1f);
        Assert.Null(GameObject.Find("MessageWindow"));
        Assert.Equal(6, SaveData.GetInt(GoalKeyHelper.getKey(GOALKEY.killEnemyNum), 0));

        // iBM rolls twelve drops; a roll above the total of 60 drops nothing there.
        enemyAI ibm = Enemy("hotm");
        ibm.gameObject.name = "iBM";
        // The death flag key follows the object's name, so the renamed hotm sets dethflag_iBM.
        ibm.drop[1].dropprobability = 0;
        ibm.enemyHP = 10;
        ibm.knife();
        Assert.Equal(1, PlayerPrefs.GetInt("dethflag_iBM"));
    }

    [Fact]
    public void KillingAWooMakesTheOtherWoosStandDownFor60Seconds()
    {
        Game.New("main2");
        Enemy("woo").enemyHP = 10;
        Enemy("woo").knife();
        enemyAI woo2 = Enemy("woo2");
        // Once woo is killed, woo2 at x = -2 is expected in "待機" with wooEf shown; 60 s later
        // woobloodflag is false and wooEf is gone.
        woo2.transform.position = new Vector3(-2, 0, 0);
        Game.Wait(1);
        Assert.NotNull(GameObject.Find("wooEf"));
        Assert.Equal("待機", woo2.mode);
        Game.Wait(60);
        Assert.False(SystemScript.woobloodflag);
        Assert.Null(GameObject.Find("wooEf"));
    }

    [Fact]
    public void UneuneAndWooHitOnceALoopAndShakeTheCamera()
    {
        Game.New("main2");
        Only("uneune", 2.5f);
        string screen = Game.Play("wait 1.5");
        Assert.Equal(98, HP.hp);
        // The multiline regex counts whole "shake Main Camera" lines, so exactly one hit lands in
        // 1.5 s, leaving HP at 98.
        Assert.Single(Regex.Matches(screen, "^shake Main Camera$", RegexOptions.Multiline));
        Assert.Contains("anim character damage", screen);
        Assert.Equal("98", Game.Get<Text>("HPtext").text);

        // Game.New starts over for woo at distance 8: after 3 s HP is 95, and a wooAttackParticle
        // clone is a direct child of woo.
        Game.New("main2");
        enemyAI woo = Only("woo", 8);
        Game.Wait(3);
        Assert.Equal(95, HP.hp);
        Assert.True(woo.transform.Find("wooAttackParticle(Clone)"));
    }

    [Fact]
    public void TheHotMonstersBallFliesAtTheCharacterOrVanishes()
    {
        Game.New("main2");
        Only("hotm", 2.5f);
        Game.Wait(0.8f);
        // hotm 2.5 away throws a ball within 0.8 s; 0.7 s later the ball has hit, leaving HP at
        // 90, and is gone.
        GameObject ball = GameObject.Find("hotmBall(Clone)");
        Assert.NotNull(ball);
        Game.Wait(0.7f);
        Assert.Equal(90, HP.hp);
        Assert.False(ball);

        Game.Wait(0.35f);
        ball = GameObject.Find("hotmBall(Clone)");
        Assert.NotNull(ball);
        // With the character at x = -50, the next ball misses and still vanishes within 1.1 s, and
        // HP stays 90.
        GameObject.Find("character").transform.position = new Vector3(-50, 0, 0);
        Game.Wait(1.1f);
        Assert.False(ball);
        Assert.Equal(90, HP.hp);
    }

    [Fact]
    public void ANoppoInRangeDrainsHPEveryFrameAndAt0TheGameOverWindowOpens()
    {
        Game.New("main2");
        Only("noppo", 1);
        string screen = Game.Play("wait 0.5");
        // The 0.5 s wait is 30 frames of 1/60 s, after which HP is 70 with a single se20 line; 1.5
        // s later HP is 0 and GameOverCanvas is found.
        Assert.Equal(70, HP.hp);
        Assert.NotNull(GameObject.Find("noppoEf"));
        Assert.Single(Regex.Matches(screen, "^sound se20$", RegexOptions.Multiline));
        Game.Wait(1.5f);
        Assert.Equal(0, HP.hp);
        Assert.NotNull(GameObject.Find("GameOverCanvas"));
    }

    [Fact]
    public void AFootprintFadesOutAndIsDestroyed()
    {
        Game.New("main2");
        SpriteRenderer print = Game.Get<SpriteRenderer>("footprint");
        Game.Wait(1);
        // One second in, the alpha is expected between 0.65 and 0.72; 2.5 s later the footprint is
        // destroyed.
        Assert.InRange(print.color.a, 0.65f, 0.72f);
        Game.Wait(2.5f);
        Assert.Null(GameObject.Find("footprint"));
    }
}
