/*
 * Drives the workshop from the field menu in its three modes: the first-visit tutorials, the
 * crafting screen with its quantity and result popup, and the chest view. Item stocks come
 * straight from itemlist.item, where Istock is the bag's count and Sstock the chest's, and the
 * tests also read the saved lists.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorkshopTests
{
    /// <summary>A new game, then the field's workshop menu.</summary>
    static void Workshop(string button)
    {
        Game.New("main2");
        Game.Play("click workshopMenu " + button, "wait 0.1");
    }

    static itemdata Item(int id)
    {
        return itemlist.item.Find(d => d.id == id);
    }

    static string Text(string name)
    {
        return Game.Get<Text>(name).text;
    }

    [Fact]
    public void TheWorkshopPlaysItsMusicAndShowsTheModesTutorialTheFirstTimeOnly()
    {
        Workshop("kyouka");
        Assert.Equal("music3", Game.Get<AudioSource>("MainSoundScript").clip.name);
        Assert.NotNull(GameObject.Find("kyoka"));
        Assert.Null(GameObject.Find("souko"));
        Assert.NotNull(GameObject.Find("tutorial2"));

        // kakou shows tutorial3 on its first visit only. The second visit goes straight to the
        // kakou panel.
        Game.Play("click closeButton Close", "wait 0.2", "click workshopMenu kakou", "wait 0.1");
        Assert.NotNull(GameObject.Find("tutorial3"));
        Game.Play("click closeButton Close", "wait 0.2", "click workshopMenu kakou", "wait 0.1");
        Assert.NotNull(GameObject.Find("kakou"));
        Assert.Null(GameObject.Find("tutorial3"));
    }

    [Fact]
    public void CraftingShowsTheRecipeAndItsQuantityChecks()
    {
        Workshop("kakou");
        Assert.Equal("加工", Text("label0"));
        Game.Play("click kakou set 2 1 2");
        // At quantity 1, t5 shows the 15 of item 1 held in bag and chest together, over the 2 it
        // needs.
        Assert.Equal(new[] { "鉄板", "鉄鉱石から作った板。", "3", "0", "1", "15 / 2" },
            new[] { Text("t1"), Text("t2"), Text("t3"), Text("t4"), Text("inp"), Text("t5") });
        Assert.Equal("item/teppan", Game.Get<Image>("gazou1").sprite.name);
        Assert.Null(GameObject.Find("t6"));

        Game.Play("click kakou plus");
        Assert.Equal("2 / 15 / 4", Text("inp") + " / " + Text("t5"));
        Game.Play("click kakou max");
        // 15 at 2 each allows 7, using 14. One more plus asks for 16, more than the 15 held, so
        // t5's green channel drops to 0 and the t6 warning appears until minus brings the quantity
        // back.
        Assert.Equal("7 / 15 / 14", Text("inp") + " / " + Text("t5"));
        Game.Play("click kakou plus");
        Assert.Equal("15 / 16", Text("t5"));
        Assert.NotNull(GameObject.Find("t6"));
        Assert.Equal(0f, Game.Get<Text>("t5").color.g);
        Game.Play("click kakou minus");
        Assert.Null(GameObject.Find("t6"));

        Game.Play("click kakou set 4 5 3", "click kakou KAKOU", "wait 1");
        Assert.Null(GameObject.Find("popupWindow"));
        Game.Play("click kakou minus", "click kakou plus");
        Assert.Equal("1", Text("inp"));

        // Typing 8, over the 7 allowed, or -1 and then crafting must leave all 15 of item 1
        // untouched.
        foreach (string typed in new[] { "8", "-1" })
        {
            Game.Play("click kakou set 2 1 2", "click kakou plus");
            Game.Get<InputField>("inp").text = typed;
            Game.Play("click kakou KAKOU");
            Assert.Equal(15, Item(1).Istock + Item(1).Sstock);
        }
    }

    [Fact]
    public void CraftingTakesTheMaterialFromTheBagFirstThenTheChestAndAddsTheProduct()
    {
        Workshop("kakou");
        // The second KAKOU tap must not craft again, so se6 is heard once. The 14 used empty the
        // bag before the chest, and the chest keeps 1.
        string screen = Game.Play("click kakou set 2 1 2", "click kakou max", "click kakou KAKOU", "click kakou KAKOU", "wait 0.4");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(screen, "sound se6"));
        Assert.Equal(0, Item(1).Istock);
        Assert.Equal(1, Item(1).Sstock);
        Assert.Null(GameObject.Find("popupWindow"));
        Game.Wait(0.2f);
        Assert.Equal("7", Text("itemNum"));
        Assert.Equal("全てをBAGに追加できます", Text("itemDis"));

        // The first addBag starts the popup's close animation. The taps after it change nothing,
        // leaving 7 in the bag and 0 in the chest.
        screen = Game.Play("click kakou addBag");
        Assert.Contains("anim kakou/popupWindow close", screen);
        Game.Play("click kakou addBag", "click kakou addChest");
        Assert.Equal(new[] { 7, 0 }, new[] { Item(2).Istock, Item(2).Sstock });
        Assert.Equal(7, SaveData.GetList<itemdata>(KeyHelper.getKey(KEY.itemlist), null).Find(d => d.id == 2).Istock);
        Assert.Equal(new[] { 2 }, SaveData.GetList<int>(GoalKeyHelper.getKey(GOALKEY.createItemNum), null));

        // This recipe uses up all of item 3. addChest puts all 13 of item 4 in the chest, and
        // createItemNum gains the id 4.
        Game.Play("click kakou set 4 3 1", "click kakou max", "click kakou KAKOU", "wait 0.6", "click kakou addChest");
        Assert.Equal(0, Item(3).Istock + Item(3).Sstock);
        Assert.Equal(13, Item(4).Sstock);
        Assert.Equal(0, Item(4).Istock);
        Assert.Equal(new[] { 2, 4 }, SaveData.GetList<int>(GoalKeyHelper.getKey(GOALKEY.createItemNum), null));

        // The bag's one slot holds the plates, and the jelly was only ever in the chest.
        mainstatus.MAXInventory = 1;
        Game.Play("click kakou set 4 5 1", "click kakou KAKOU", "wait 0.6");
        Assert.Equal("BAGの空き枠が足りません", Text("itemDis"));
    }

    [Theory]
    [InlineData(5, 19, "3個BAGに追加できます", 3)]
    [InlineData(5, 10, "BAGの容量が足りません", 0)]
    [InlineData(2, 100, "BAGの空き枠が足りません", 0)]
    public void TheResultPopupSaysHowManyFitInTheBag(int slots, int weight, string message, int inBag)
    {
        Workshop("kakou");
        mainstatus.MAXInventory = slots;
        mainstatus.MAXWeight = weight;
        // Three plus taps make 4 products. With 5 slots and weight 19, 3 go to the bag and 4 - 3 =
        // 1 to the chest. Weight 10, or 2 slots already taken by the bag's two starting stacks,
        // lets none in, and then nothing is added anywhere.
        Game.Play("click kakou set 2 1 2", "click kakou plus", "click kakou plus", "click kakou plus", "click kakou KAKOU", "wait 0.6");
        Assert.Equal(message, Text("itemDis"));
        Game.Play("click kakou addBag");
        Assert.Equal(inBag, Item(2).Istock);
        Assert.Equal(inBag == 0 ? 0 : 4 - inBag, Item(2).Sstock);
    }

    [Fact]
    public void TheSixthDifferentProductClearsGoal15AndLabelsFollowTheLanguage()
    {
        Game.New("main2");
        SaveData.SetInt(KeyHelper.getKey(KEY.setLanguage), 1);
        // The five saved ids plus the new product 2 make six different products, which puts goal
        // 15 in the cleared list. The language is set before opening, so the labels come out in
        // English.
        SaveData.SetList(GoalKeyHelper.getKey(GOALKEY.createItemNum), new System.Collections.Generic.List<int> { 10, 11, 12, 13, 14 });
        Game.Play("click workshopMenu kakou", "wait 0.1");
        Assert.Equal("Processing", Text("label0"));
        Assert.Equal(0, Game.Get<LetterSpacing>("label10").spacing);

        Game.Play("click kakou set 2 1 2", "click kakou KAKOU", "wait 0.6", "click kakou addBag");
        Assert.Equal(new[] { 15 }, SaveData.GetList<int>(KeyHelper.getKey(KEY.goalclearedlist), null));
    }

    [Fact]
    public void TheChestShowsTheBagAndTheChestAndTheChosenItemsDetail()
    {
        Workshop("souko");
        Assert.Equal("10", GameObject.Find("bag1").transform.Find("c1").GetComponent<Text>().text);
        Assert.Equal("5", GameObject.Find("chest1").transform.Find("c1").GetComponent<Text>().text);
        souko chest = Game.Get<souko>("souko");

        string screen = Game.Play("click chest2 push");
        Assert.Contains("sound se4", screen);
        Assert.Equal(new[] { "銅鉱石", "10" }, new[] { Text("detailName"), Text("detailNum") });
        Assert.Equal(1, chest.selectIndex);
        Game.Play("click bag2 push");
        Assert.Equal("3", Text("detailNum"));
        Assert.Equal("bag2", Assert.Single(GameObject.FindGameObjectsWithTag("itemForcus")).transform.parent.gameObject.name);

        // bag4 and chest5 are empty open slots and do nothing. bag6 lies past the five-slot limit
        // and opens storeWindow.
        screen = Game.Play("click bag4 push", "click chest5 push");
        Assert.DoesNotContain("sound", screen);
        Assert.Null(GameObject.Find("storeWindow"));
        Game.Play("click bag6 push");
        Assert.NotNull(GameObject.Find("storeWindow"));
    }

    [Fact]
    public void CloseGoesBackToTheFieldOnce()
    {
        Workshop("souko");
        // movemode is set to 3 so its reset to 0 on leaving shows. The double Close plays se2
        // once, and main2 loads only after the further wait.
        move.movemode = 3;
        string screen = Game.Play("click closeButton Close", "click closeButton Close", "wait 0.05");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(screen, "sound se2"));
        Assert.Null(GameObject.Find("character"));
        screen = Game.Play("wait 0.1");
        Assert.Contains("scene main2", screen);
        Assert.Equal(0, move.movemode);
    }
}
