/*
 * Puts every story flag and the initial scene into the save, then checks that keyInitialize
 * removes each story key but keeps initScene.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void KeyInitializeTakesEveryStoryFlagOutOfTheSave()
    {
        Game.New("opening");
        foreach (STORYKEY key in System.Enum.GetValues(typeof(STORYKEY)))
        {
            SaveData.SetBool(key.getKey(), true);
        }
        SaveData.SetString(KeyHelper.getKey(KEY.initScene), "main2");

        StoryKeyHelper.keyInitialize();

        foreach (STORYKEY key in System.Enum.GetValues(typeof(STORYKEY)))
        {
            Assert.False(PlayerPrefs.HasKey(key.getKey()));
        }
        Assert.Equal("main2", SaveData.GetString(KeyHelper.getKey(KEY.initScene), ""));
    }
}
