using UnityEngine;

/// <summary>
/// The character. nearObj is the nearest living enemy within reach, found each frame, or null.
/// </summary>
public class move : MonoBehaviour
{
    public static int movemode = 0; //0:徒歩

    public float reach = 6;
    [System.NonSerialized]
    public GameObject nearObj;
    public string muki = "右";
    public GameObject noppoEf;
    public GameObject wooEf;

    void Update()
    {
        nearObj = null;
        float near = reach;
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enemy"))
        {
            float d = Vector2.Distance(enemy.transform.position, transform.position);
            if (d <= near && enemy.GetComponent<enemyAI>().enemyHP > 0)
            {
                near = d;
                nearObj = enemy;
            }
        }
    }

    public void setDamageAnimation()
    {
        GetComponent<Animator>().SetTrigger("damage");
    }
}
