/*
 * Fires each enemy attack once per animation loop. For every named state, OnStateUpdate takes the
 * fractional part of normalizedTime, and on the first update past that state's threshold it does
 * one of three things: deals damage with sound, camera shake and the character's damage animation,
 * spawns an effect through enemyeffect, or releases an enemyAttackBall. A per-state latch set to 1
 * after the threshold and back to 0 before it limits this to once per loop.
 */
using UnityEngine;

public class enemyattack : StateMachineBehaviour
{
    /// <summary>
    /// One latch per state; attackBall is shared by the hotmattackBall and coldmattackBall states.
    /// </summary>
    private int uneune = 0;
    private int woo = 0;
    private int eye = 0;
    private int hotm = 0;
    private int coldm = 0;
    private int attackBall = 0;
    private int ibm = 0;
    private int ibmmove = 0;

    // OnStateUpdateは、遷移中を除くState更新の各フレームで呼び出されます
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //ウネウネの攻撃  
        if (stateInfo.IsName("uneuneattack"))
        {

            // normalizedTime counts loops, so % 1 is progress in the current one. Example: at 2.72
            // the fraction 0.72 passes 0.7, 2 damage is dealt and uneune becomes 1; at 3.05 it
            // falls below and resets.
            if (stateInfo.normalizedTime % 1 > 0.7f)
            {
                if (uneune == 0)
                {
                    setSE.SE(19);
                    HP.DM(2);
                    iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.05f, "y", 0.05f, "time", 0.1f));
                    GameObject.Find("character").GetComponent<move>().setDamageAnimation();
                }
                uneune = 1;
            }
            else
            {
                uneune = 0;
            }
        }

        // woo strikes later in the loop, deals 5 and also shows enemyeffect variant 0 on the
        // attacker.
        if (stateInfo.IsName("wooattack"))
        {
            if (stateInfo.normalizedTime % 1 > 0.85f)
            {
                if (woo == 0)
                {
                    setSE.SE(19);
                    HP.DM(5);
                    animator.gameObject.GetComponent<enemyeffect>().effect(0);
                    iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.1f));
                    GameObject.Find("character").GetComponent<move>().setDamageAnimation();
                }
                woo = 1;
            }
            else
            {
                woo = 0;
            }
        }

        if (stateInfo.IsName("eyeattack"))
        {
            if (stateInfo.normalizedTime % 1 > 0.7f)
            {
                if (eye == 0)
                {
                    setSE.SE(19);
                    HP.DM(10);
                    iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.1f));
                    GameObject.Find("character").GetComponent<move>().setDamageAnimation();
                }
                eye = 1;
            }
            else
            {
                eye = 0;
            }
        }



        // No damage here; effect(2) spawns enemyeffect's attackObj beside the enemy.
        if (stateInfo.IsName("hotmattack"))
        {
            if (stateInfo.normalizedTime % 1 > 0.75f)
            {

                if (hotm == 0)
                {
                    animator.gameObject.GetComponent<enemyeffect>().effect(2);
                }
                hotm = 1;
            }
            else
            {
                hotm = 0;
            }
        }

        // The object running this state carries enemyAttackBall; at half a loop its ball starts
        // moving.
        if (stateInfo.IsName("hotmattackBall"))
        {
            if (stateInfo.normalizedTime % 1 > 0.5f)
            {

                if (attackBall == 0)
                {
                    animator.gameObject.GetComponent<enemyAttackBall>().setMove();
                }
                attackBall = 1;
            }
            else
            {
                attackBall = 0;
            }
        }


        if (stateInfo.IsName("coldmattack"))
        {
            if (stateInfo.normalizedTime % 1 > 0.75f)
            {

                if (coldm == 0)
                {
                    animator.gameObject.GetComponent<enemyeffect>().effect(2);
                }
                coldm = 1;
            }
            else
            {
                coldm = 0;
            }
        }

        if (stateInfo.IsName("coldmattackBall"))
        {
            if (stateInfo.normalizedTime % 1 > 0.5f)
            {

                if (attackBall == 0)
                {
                    animator.gameObject.GetComponent<enemyAttackBall>().setMove();
                }
                attackBall = 1;
            }
            else
            {
                attackBall = 0;
            }
        }

        // ibm deals 20 with a larger, longer camera shake.
        if (stateInfo.IsName("ibmattack"))
        {
            if (stateInfo.normalizedTime % 1 > 0.7f)
            {
                if (ibm == 0)
                {
                    setSE.SE(24);
                    HP.DM(20);
                    iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.3f, "y", 0.3f, "time", 0.3f));
                    GameObject.Find("character").GetComponent<move>().setDamageAnimation();
                }
                ibm = 1;
            }
            else
            {
                ibm = 0;
            }
        }
            
         // ibmmove only plays a sound at mid loop.
         if (stateInfo.IsName("ibmmove"))
            {
                if (stateInfo.normalizedTime % 1 > 0.5f)
                {
                    if (ibmmove == 0)
                    {
                        setSE.SE(23);
                    }
                    ibmmove = 1;
                }
                else
                {
                    ibmmove = 0;
                }
            }
        
    }
}
