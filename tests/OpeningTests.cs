/*
 * Plays the opening by game time and taps, checking its music, fade, dialogue and arrival at the
 * field. It also checks the speaker's name in English and that a double skip loads the field once.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OpeningTests
{
    [Fact]
    public void TheOpeningPlaysThroughToTheField()
    {
        Game.New("opening");
        Game.Wait(1);
        Assert.Equal("music1", Game.Get<AudioSource>("MainSoundScript").clip.name);
        Assert.Equal(0, Game.Get<Image>("FadeCanvas").color.a);
        Assert.Equal("社長", Game.Get<Text>("Name").text);
        Assert.StartsWith("君たちを呼び出した理由", Game.Get<Text>("Text").text);

        // The waits add up, so this check happens at 6 seconds: op1_kyori is gone, and two next
        // taps finish the first message window.
        Game.Wait(5);
        Assert.Null(GameObject.Find("op1_kyori"));
        Program.Do("click MessageCanvas next");
        Assert.StartsWith("今回君たちに", Game.Get<Text>("Text").text);
        Program.Do("click MessageCanvas next");
        Assert.Null(GameObject.Find("MessageWindow"));

        Game.Wait(12);
        Assert.NotNull(GameObject.Find("op1_energy"));
        Assert.StartsWith("この星で", Game.Get<Text>("Text").text);
        Program.Do("click MessageCanvas next");
        Game.Wait(30);
        Assert.NotNull(GameObject.Find("op3"));
        Game.Wait(60);
        Assert.NotNull(GameObject.Find("character"));
    }

    [Fact]
    public void TheBossSpeaksEnglishWhenTheSavedLanguageIs1()
    {
        Game.New("opening");
        // The language is saved after Game.New has already started the scene, so the scene is
        // started again for the setting to be read.
        SaveData.SetInt(KeyHelper.getKey(KEY.setLanguage), 1);
        Program.Start("opening");
        Game.Wait(1);
        Assert.Equal("Boss", Game.Get<Text>("Name").text);
    }

    [Fact]
    public void SkipTappedTwiceLoadsTheFieldOnce()
    {
        Game.New("opening");
        string screen = Game.Play("wait 0.5", "click OpeningScene skip", "click OpeningScene skip", "wait 2");

        // The Multiline anchors match whole output lines. One se1 line and one main2 line mean the
        // second skip tap did nothing.
        Assert.Single(Regex.Matches(screen, "^sound se1$", RegexOptions.Multiline));
        Assert.Single(Regex.Matches(screen, "^scene main2$", RegexOptions.Multiline));
        Assert.Equal("main2", SaveData.GetString(KeyHelper.getKey(KEY.initScene), ""));
        Assert.NotNull(GameObject.Find("character"));
    }
}
