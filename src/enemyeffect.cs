/*
 * Spawns attack effects for an enemy that also has enemyAI, choosing the side from its rotation.
 * It also removes a leftover woo particle child once that enemy's HP is gone. effect(e) does
 * nothing after enemyHP falls to 0 or below.
 */
using UnityEngine;

public class enemyeffect : MonoBehaviour
{
    public GameObject ef1;

    public GameObject attackObj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Clones created by effect(0) are parented here under this name; removing it on death
        // keeps them from outliving the enemy.
        if(gameObject.GetComponent<enemyAI>().enemyHP <= 0)
        {
            if (transform.Find("wooAttackParticle(Clone)"))
            {               
                Destroy(transform.Find("wooAttackParticle(Clone)").gameObject);
            }
        }
    }

    //ウーの毒エフェクト,ヨコの攻撃,
    public void effect(int e)
    {
        if (gameObject.GetComponent<enemyAI>().enemyHP > 0)
        {
            // Variants 0 and 1 parent ef1 to the enemy and remove it after 1 s; variant 2 leaves
            // attackObj unparented.
            if(e == 0)
            {
                GameObject a = Instantiate(ef1, new Vector2(transform.position.x, transform.position.y - 1), Quaternion.identity);
                a.transform.SetParent(this.transform);
                Destroy(a, 1f);
            }
            else if(e == 1)
            {
                //逆になっている左が右にみえているから
                if (gameObject.transform.rotation.y == 0)
                {
                    GameObject a = Instantiate(ef1, new Vector2(transform.position.x-1.2f, transform.position.y-0.5f), Quaternion.identity);
                    a.transform.SetParent(this.transform);
                    Destroy(a, 1f);
                }
                else
                {
                    GameObject a = Instantiate(ef1, new Vector2(transform.position.x + 1.2f, transform.position.y-0.5f), Quaternion.identity);
                    a.transform.Rotate(0, -180, 0);
                    a.transform.SetParent(this.transform);
                    Destroy(a, 1f);
                }
            }else if(e == 2)
            {
                // rotation.y is the quaternion component, 0 when unturned, which enemyAI uses for
                // muki 左, so the object spawns 1.02 to the left; after a 180 degree turn it spawns
                // to the right.
                if (gameObject.transform.rotation.y == 0)
                {
                    Instantiate(attackObj, new Vector2(transform.position.x - 1.02f, transform.position.y-0.64f), Quaternion.identity);
                }
                else
                {
                    Instantiate(attackObj, new Vector2(transform.position.x + 1.02f, transform.position.y-0.64f), Quaternion.identity);
                }
            }
        }

    }
}
