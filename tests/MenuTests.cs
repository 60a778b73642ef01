/*
 * Checks the field's drone popup, the workshop menu and the game-over dialog, each test starting
 * from Game.New("main2") and feeding click and wait lines through Game.Play. The assertions read
 * both the captured screen text and the objects found by name or tag.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// A slot's count is the text of its child c1, and a slot holding nothing is expected to show
    /// an empty string.
    /// </summary>
    static string Count(string slot)
    {
        return GameObject.Find(slot).transform.Find("c1").GetComponent<Text>().text;
    }

    [Fact]
    public void TheDronePopupShowsTheBagAndTheChestWithTheLockedSlots()
    {
        Game.New("main2");
        Assert.Equal(new[] { "10", "3", "" }, new[] { Count("bag1"), Count("bag2"), Count("bag3") });
        Assert.Equal(new[] { "5", "10", "2", "" }, new[] { Count("drone1"), Count("drone2"), Count("drone3"), Count("drone4") });
        Assert.Equal("item/tekkouseki", GameObject.Find("bag1").transform.Find("Image").GetComponent<Image>().sprite.name);
        Assert.Equal("UI/slot", Game.Get<Image>("bag5").sprite.name);
        // Game.New sets MAXInventory to 5, so bag5 is the last open bag slot and bag6 lies past
        // it.
        Assert.Equal("UI/slot_locked", Game.Get<Image>("bag6").sprite.name);
        Assert.Equal("UI/slot_locked", Game.Get<Image>("drone6").sprite.name);
    }

    [Fact]
    public void TappingASlotShowsItsItemAndMovesTheOneHighlight()
    {
        Game.New("main2");
        itemdrone popup = Game.Get<itemdrone>("itemdrone_popup_base");
        string screen = Game.Play("click drone2 push");
        Assert.Contains("sound se4", screen);
        Assert.Equal(1, popup.selectIndex);
        Assert.Equal("銅鉱石", popup.detailName.text);
        Assert.Equal("10", popup.detailNum.text);

        // Bag slots answer pushDrone, not push. selectIndex stays 1 because bag2 is also the
        // second slot, and the detail switches to the bag's count of 3.
        Game.Play("click bag2 pushDrone");
        Assert.Equal(1, popup.selectIndex);
        Assert.Equal("3", popup.detailNum.text);
        GameObject mark = Assert.Single(GameObject.FindGameObjectsWithTag("itemForcus"));
        Assert.Equal("bag2", mark.transform.parent.gameObject.name);

        // Tapping the empty slots bag3 and drone4 plays no sound and leaves the one highlight on
        // bag2.
        screen = Game.Play("click bag3 pushDrone", "click drone4 push");
        Assert.DoesNotContain("sound", screen);
        Assert.Equal("bag2", Assert.Single(GameObject.FindGameObjectsWithTag("itemForcus")).transform.parent.gameObject.name);
    }

    [Theory]
    [InlineData("kyouka", 0)]
    [InlineData("kakou", 1)]
    [InlineData("souko", 2)]
    public void TheWorkshopMenuOpensTheWorkshopInItsMode(string button, int mode)
    {
        Game.New("main2");
        string screen = Game.Play("click workshopMenu " + button, "wait 0.1");
        Assert.Contains("sound se4", screen);
        Assert.Contains("scene characterset", screen);
        Assert.Equal(mode, characterset.mode);
    }

    [Fact]
    public void DecliningAtGameOverRestoresHPAndLoadsTheSavedScene()
    {
        Game.New("main2");
        HP.DM(100);
        Game.Wait(0.1f);
        Assert.NotNull(GameObject.Find("debugDialog"));
        // Closing the dialog is the decline: HP comes back to 100, the canvas is hidden and then
        // gone, the dialog is destroyed, and main2 reloads.
        string screen = Game.Play("click debugDialog closebtn", "wait 0.1");
        Assert.Equal(100, HP.hp);
        Assert.Contains("hide GameOverCanvas", screen);
        Assert.Contains("destroy debugDialog", screen);
        Assert.Contains("scene main2", screen);
        Assert.Null(GameObject.Find("GameOverCanvas"));
    }
}
