// The host, which does the engine's part: it builds the scenes (Scenes.cs), starts at the opening,
// runs the frames and hands the player's input, one line each from standard input, to the scripts:
//   wait SECONDS                 runs that many seconds of frames
//   click OBJECT METHOD [ARGS]   calls that public method on a component of the named active object,
//                                as a button's click does
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Start("opening");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    /// <summary>Loads the scene and runs the frames that build and start it.</summary>
    public static void Start(string scene)
    {
        SceneManager.sceneLoaded -= Scenes.Build;
        SceneManager.sceneLoaded += Scenes.Build;
        SceneManager.LoadScene(scene);
        Engine.Run(2);
    }

    public static void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        Console.WriteLine("> " + line);
        if (words[0] == "wait")
        {
            Engine.Run((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60));
        }
        else if (words[0] == "click" && words.Length >= 3)
        {
            Click(words[1], words[2], words[3..]);
        }
        else
        {
            Console.WriteLine("unknown input: " + line);
        }
    }

    static void Click(string objectName, string method, string[] args)
    {
        GameObject target = GameObject.Find(objectName);
        if (target == null)
        {
            Console.WriteLine("no active object " + objectName);
            return;
        }
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(method);
            if (m == null || m.GetParameters().Length != args.Length)
            {
                continue;
            }
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                values[i] = Convert.ChangeType(args[i], m.GetParameters()[i].ParameterType, CultureInfo.InvariantCulture);
            }
            m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, values, null);
            return;
        }
        Console.WriteLine("no method " + method + " with " + args.Length + " arguments on " + objectName);
    }
}
