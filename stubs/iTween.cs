// Stand-in for the third-party Unity asset iTween, which no registry serves: only Hash and
// ShakePosition, written from the game's calls.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 home;
    float x, y, left;

    /// <summary>Pairs of key and value.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    /// <summary>Shakes the target by up to "x" and "y" for "time" seconds, then puts it back.</summary>
    public static void ShakePosition(GameObject target, Hashtable args)
    {
        iTween shake = target.GetComponent<iTween>();
        if (shake == null)
        {
            shake = target.AddComponent<iTween>();
            shake.home = target.transform.position;
        }
        shake.x = (float)args["x"];
        shake.y = (float)args["y"];
        shake.left = (float)args["time"];
        Engine.Show("shake " + target.name);
    }

    void Update()
    {
        left -= Time.deltaTime;
        if (left <= 0)
        {
            transform.position = home;
            Destroy(this);
            return;
        }
        transform.position = home + new Vector3(Random.Range(-x, x), Random.Range(-y, y), 0);
    }
}
