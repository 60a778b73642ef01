// Test helper: a new game, as a fresh start of the example with an empty save gives it. The
// engine's state is static, as in Unity, so the tests run one at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static void New(string scene)
    {
        Engine.objects.Clear();
        PlayerPrefs.DeleteAll();
        Random.InitState(1);
        itemlist.item = itemlist.load();
        HP.hp = HP.MAXHP;
        battery.level = 100;
        battery.emptyFlag = false;
        move.movemode = 0;
        Message.eventwait = false;
        SystemScript.woobloodflag = false;
        weaponbtn.stone = false;
        setSE.noppoflag = true;
        mainstatus.MAXInventory = 5;
        mainstatus.MAXWeight = 100;
        Program.Start(scene);
    }

    /// <summary>Runs seconds of frames.</summary>
    public static void Wait(float seconds)
    {
        Program.Do("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>Does each line of input as the example does, and gives what the screen printed.</summary>
    public static string Play(params string[] lines)
    {
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter screen = new System.IO.StringWriter();
        System.Console.SetOut(screen);
        try
        {
            foreach (string line in lines)
            {
                Program.Do(line);
            }
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return screen.ToString();
    }

    public static T Get<T>(string objectName)
    {
        return GameObject.Find(objectName).GetComponent<T>();
    }
}
