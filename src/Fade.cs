using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Darkens or clears the screen through the canvas's Image. Range is its alpha, 0 clear to 1 dark.
/// </summary>
public class Fade : MonoBehaviour, IFade
{
    float target;
    float speed;
    System.Action action;

    public float Range
    {
        get { return GetComponent<Image>().color.a; }
        set
        {
            Color col = GetComponent<Image>().color;
            col.a = value;
            GetComponent<Image>().color = col;
        }
    }

    /// <summary>
    /// Darkens the screen over time seconds, then calls action.
    /// </summary>
    public void FadeIn(float time, System.Action action)
    {
        target = 1;
        speed = 1 / time;
        this.action = action;
    }

    /// <summary>
    /// Clears the screen over time seconds, then calls action.
    /// </summary>
    public void FadeOut(float time, System.Action action)
    {
        target = 0;
        speed = 1 / time;
        this.action = action;
    }

    void Update()
    {
        if (action == null)
        {
            return;
        }
        IFade fade = GetComponent<IFade>();
        fade.Range = Mathf.MoveTowards(fade.Range, target, speed * Time.deltaTime);
        if (fade.Range == target)
        {
            System.Action done = action;
            action = null;
            done();
        }
    }
}
