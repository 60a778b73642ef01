/*
 * Moves a projectile along the offset from itself to the character, captured at spawn, but only
 * after setMove is called. On touching the character it deals 10 damage with effect, sound, camera
 * shake and damage animation, then destroys itself; otherwise it removes itself one second after
 * Start.
 */
using UnityEngine;

public class enemyAttackBall : MonoBehaviour
{
    public GameObject effect;

    public int kind;

    private GameObject character;

    public float speed = 10;

    private Vector2 pos;

    private bool moveflag = false;


    void Start()
    {
        character = GameObject.Find("character");
        pos = character.transform.position - this.transform.position;
        Invoke("del",1);
    }

    // Update is called once per frame
    void Update()
    {
        if (moveflag)
        {
            // Not homing: an offset of (4, 0) with speed 10 moves 0.4 units per frame toward where
            // the character stood at spawn.
            this.transform.position += new Vector3(pos.x / 100 * speed, pos.y / 100 * speed, 0);
        }
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.name == "character")
        {
            GameObject insEffect = Instantiate(effect, new Vector2(this.transform.position.x, this.transform.position.y), Quaternion.identity);
            Destroy(insEffect, 1f);
            HP.DM(10);

            if (kind == 0)
            {
                setSE.SE(22);
            }else
            {
                setSE.SE(21);
            }

            iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x",0.1f, "y", 0.1f, "time", 0.1f));
            GameObject.Find("character").GetComponent<move>().setDamageAnimation();
            Destroy(this.gameObject);
        }
    }

    public void setMove()
    {
        moveflag = true;
    }

    private void del()
    {
        Destroy(this.gameObject);
    }


}
