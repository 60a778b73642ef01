/*
 * Drives one enemy. Each frame Update measures the horizontal gap to the character and picks a
 * mode string from several inputs: that gap, the enemy's facing (muki), move.movemode and the
 * buggy's mode. It then acts on that mode by walking, animating, dealing contact damage or fading
 * out. Damage arrives through OnTriggerStay2D for bullets and through knife() from outside. Once
 * enemyHP reaches zero, dethEnemy disables the collider, rolls drops in itempop and saves a kill
 * flag, while Update's 死亡 branch records the kill once and fades the sprites before destroying the
 * object. mode, muki, taikimode and the fade counters carry state between frames.
 */
using UnityEngine.UI;

using UnityEngine;

public class enemyAI : MonoBehaviour
{
    /// <summary>
    /// Signed gap, character x minus enemy x, recomputed every Update; positive means the character
    /// is to the right.
    /// </summary>
    float X=1000;

    private GameObject character;
    /// <summary>
    /// With lose this forms a band: a chase starts below discover and only ends above lose, so when
    /// lose is larger than discover the enemy keeps its mode anywhere in between.
    /// </summary>
    public float discover=10;
    public float lose = 10;
    public float attackrange = 3;
    /// <summary>
    /// World units moved per frame while in 警戒; wandering in 待機 uses half of it.
    /// </summary>
    public float speed=0.05f;
    /// <summary>
    /// Kept out of serialization so every instance starts from the initializer, 待機, whatever the
    /// scene data holds; the other values are 警戒, 攻撃 and 死亡.
    /// </summary>
    [System.NonSerialized]
    public string mode= "待機";

    public GameObject warning;

    public int enemyHP = 100;

    public Slider slider;

    /// <summary>
    /// Damage passed to HP.DM on every frame that a kind 5 enemy spends in 攻撃 without
    /// noppo.haveflag.
    /// </summary>
    public int hitpoint=1;

    public GameObject effect1;
    public GameObject effect2;

    private GameObject _noppoEf;
    private GameObject _wooEf;

    private Animator anim;
    /// <summary>
    /// Must match the transform's rotation: every turn rotates 180 degrees and flips this string
    /// together, and Start applies the rotation for an initial 右.
    /// </summary>
    public string muki="左";

    /// <summary>
    /// Selects death sounds and effects; kind 5 notices the character on both sides and deals
    /// damage itself, kinds 1 and 6 follow the woo rule.
    /// </summary>
    public int enemyKind;

    /// <summary>
    /// One drop table entry; dropprobability is a percentage weight that itempop adds into running
    /// totals.
    /// </summary>
    [System.Serializable]
    public struct DROP
    {
        public GameObject dropitem;
        public int dropprobability;
    }

    public GameObject droppos1;
    public GameObject droppos2;
    public GameObject droppos3;

    public DROP[] drop;
    /// <summary>
    /// Scratch value reused by itempop for each roll from 1 to 100.
    /// </summary>
    private int rand;

    /// <summary>
    /// _fadecnt counts frames spent in 死亡; _fadeout is the alpha applied once that count passes 30.
    /// </summary>
    private int _fadecnt;
    private float _fadeout=1;


    /// <summary>
    /// Wander choice in 待機: -1 means choose again, 0 stands, 1 walks right, 2 walks left.
    /// </summary>
    private int taikimode=-1;

    private GameObject buggy;
    /// <summary>
    /// Set by knife(); a kind 1 or 6 enemy that has been knifed is no longer held in 待機 by
    /// woobloodflag.
    /// </summary>
    private bool _attackflag=false;

    /// <summary>
    /// When no buggy exists, the field stays null and Update treats its mode as 0.
    /// </summary>
    void Awake()
    {
        buggy = GameObject.Find("buggy");
    }




    /// <summary>
    /// slider.maxValue takes the inspector enemyHP, so the bar starts full; the character's two
    /// effect objects are cached for kind 5 and kinds 1 and 6.
    /// </summary>
    void Start()
    {
        character = GameObject.Find("character");
        anim = GetComponent<Animator>();
        slider.maxValue = enemyHP;

        _noppoEf = character.GetComponent<move>().noppoEf;
        _wooEf = character.GetComponent<move>().wooEf;

        if (muki == "右")
        {
            this.gameObject.transform.Rotate(0, -180, 0);
        }

        NextObjRight = GameObject.FindGameObjectWithTag("nextAreaRight");
        NextObjLeft = GameObject.FindGameObjectWithTag("nextAreaLeft");
    }

    /// <summary>
    /// Area edge markers found by tag in Start; itempop keeps drops inside them.
    /// </summary>
    private GameObject NextObjRight=null;
    private GameObject NextObjLeft = null;

    // Update is called once per frame
    void Update()
    {
        //キャラとエネミーの距離を常に検知
        X = character.transform.position.x - this.transform.position.x;
        // The bar mirrors enemyHP every frame, so hits need no separate UI update.
        slider.value = enemyHP;

        // Buggy modes 3 and 4, like movemode 1 and 7, block detection and push the enemy back to
        // 待機.
        int buggyMode = 0;
        if (buggy != null)
        {
            buggyMode = buggy.GetComponent<buggy>().mode;
        }

        //X座標値
        float x = 0;
        // x is the absolute gap used for range tests; X keeps the sign for direction.
        if (X < 0)
        {
            x = X * -1;
        }
        else
        {
            x = X;
        }

        // Other kinds only notice a character in front: facing 右 needs X >= 0, facing 左 needs X <=
        // 0. Example: discover 10, X = -4, muki 右, so mode is unchanged.
        if (x < discover && move.movemode != 1 && move.movemode != 7 && buggyMode != 3 && buggyMode != 4)
        {

            if (muki == "右")
            {
                if (X >= 0)
                {
                    mode = "警戒";
                }
            }
            else
            {
                if (X <= 0)
                {
                    mode = "警戒";
                }
            }

            if (enemyKind == 5)
            {
                mode = "警戒";
            }
        }

        // Checked after discovery so that inside attackrange 攻撃 replaces 警戒 in the same frame,
        // under the same facing rule.
        if (x < attackrange && move.movemode != 1 && move.movemode != 7 && buggyMode != 3 && buggyMode != 4)
        {
            if (muki == "右")
            {
                if (X >= 0)
                {
                    mode = "攻撃";
                }
            }
            else
            {
                if (X <= 0)
                {
                    mode = "攻撃";
                }
            }

            if (enemyKind == 5)
            {
                mode = "攻撃";
            }

        }

        //距離が一定以上ひらくと待機
        if (x > lose)
        {
            mode = "待機";

            
        }

        //消しゴムに変わった時は必ず待機
        if (move.movemode == 1 || buggyMode == 3 || buggyMode==4 || move.movemode == 7)
        {
            // Kind 5 drops to 待機 at once, while rug() sets 待機 for every kind 0.15 s later, so
            // other kinds keep their current mode briefly.
            if (mode != "待機")
            {
                if (enemyKind == 5)
                {
                    mode = "待機";
                }
                Invoke("rug", 0.15f);
            }
        }

        //ウーを倒した後敵は攻撃してこない
        if (enemyKind==1 || enemyKind == 6)
        {
            // woobloodflag is raised in dethEnemy when a kind 1 or 6 enemy dies.
            if (!_attackflag && SystemScript.woobloodflag)
            {
                mode = "待機";
            }
        }
        
        //体力が０以下になったら死亡
        if (enemyHP <= 0)
        {
            // Tested last, so 死亡 overrides every choice made above in this frame.
            mode = "死亡";
        }

        // 警戒 steps toward the character by speed each frame and turns when the sign of X disagrees
        // with muki.
        if (mode == "警戒")
        {
            if (enemyKind != 5)
            {
                anim.SetBool("attack", false);
                anim.SetBool("move", true);
            }
            else
            {
                // Kind 5 has no animator states for this; its contact effect is only hidden.
                _noppoEf.SetActive(false);
            }
            warning.SetActive(true);
            if (X < 0)
            {
                this.transform.position -= new Vector3(speed, 0, 0);
                if (muki == "右")
                {
                    this.gameObject.transform.Rotate(0, -180.0f, 0);
                    muki = "左";
                }
            }
            else
            {
                this.transform.position += new Vector3(speed, 0, 0);
                if (muki == "左")
                {
                    this.gameObject.transform.Rotate(0, 180.0f, 0);
                    muki = "右";
                }

            }

        }else if(mode == "待機")
        {
            if (enemyKind != 5)
            {
                anim.SetBool("attack", false);
                anim.SetBool("move", false);

                // While movemode is 1 or the buggy mode is 3 or 4, wandering pauses and the
                // animator stays idle.
                if (move.movemode != 1 && buggyMode != 3 && buggyMode != 4)
                {

                    if (taikimode == -1)
                    {
                        // Integer Random.Range excludes the upper bound, giving 0, 1 or 2.
                        taikimode = Random.Range(0, 3);
                    }

                    // Each wander choice lasts until a 1 in 200 roll per frame clears it, about
                    // 200 frames on average, or until a stopObject resets it.
                    if (taikimode == 0)
                    {
                        anim.SetBool("move", false);
                        //一定確率で待機モード解除
                        if (Random.Range(0, 200) == 0)
                        {
                            taikimode = -1;
                        }
                    }
                    else if (taikimode == 1)
                    {
                        anim.SetBool("move", true);
                        this.transform.position += new Vector3(speed / 2f, 0, 0);
                        if (muki == "左")
                        {
                            this.gameObject.transform.Rotate(0, 180.0f, 0);
                            muki = "右";
                        }
                        //一定確率で待機モード解除
                        if (Random.Range(0, 200) == 0)
                        {
                            taikimode = -1;
                        }
                    }
                    else if (taikimode == 2)
                    {
                        this.transform.position -= new Vector3(speed / 2f, 0, 0);
                        anim.SetBool("move", true);
                        if (muki == "右")
                        {
                            this.gameObject.transform.Rotate(0, -180.0f, 0);
                            muki = "左";
                        }
                        //一定確率で待機モード解除
                        if (Random.Range(0, 200) == 0)
                        {
                            taikimode = -1;
                        }
                    }
                }
            }
            else
            {
                _noppoEf.SetActive(false);
            }

                warning.SetActive(false);
        } else if (mode == "攻撃")
        {
            // Animated kinds only set the bools here; their damage is applied by the animator
            // state behaviour.
            if (enemyKind != 5)
            {
                anim.SetBool("attack", true);
                anim.SetBool("move", true);
            }else if (noppo.haveflag)
            {
                noppo.charamode = move.movemode;
                if (move.movemode == 3)
                {
                    buggy.GetComponent<buggy>().mode = 3;
                }
                else
                {
                    move.movemode = 7;
                }
            }
            else
            {
                // The sound plays only while setSE.noppoflag is true and clears it, but
                // HP.DM(hitpoint) runs on every frame spent in this branch.
                if (setSE.noppoflag)
                {
                    setSE.noppoflag = false;
                    setSE.SE(20);
                }
                HP.DM(hitpoint);
                _noppoEf.SetActive(true);
            }
            warning.SetActive(true);
            // Attacking turns the enemy to face the character but does not move it.
            if (X < 0)
            {
                if (muki == "右")
                {
                    this.gameObject.transform.Rotate(0, -180.0f, 0);
                    muki = "左";
                }

            }
            else
            {
                if (muki == "左")
                {
                    this.gameObject.transform.Rotate(0, 180.0f, 0);
                    muki = "右";
                }

            }

        }else if (mode == "死亡")
        {
            // _fadecnt is 0 only on the first 死亡 frame, so sound, story, kill count and goals run
            // once per death.
            if (_fadecnt == 0)
            {
                if (enemyKind == 0)
                {
                    setSE.EnemySE(3);
                }else if (enemyKind == 1)
                {
                    setSE.EnemySE(2);
                }else if (enemyKind == 2)
                {
                    setSE.EnemySE(1);
                }else if (enemyKind == 3 || enemyKind == 4 )
                {
                    setSE.EnemySE(0);
                }else if (enemyKind == 5)
                {
                    setSE.EnemySE(4);
                }else if (enemyKind == 6)
                {
                    setSE.EnemySE(5);
                } 

                // The first kill in the save data opens message list 10 as the firstKillEnemy
                // story.
                if (SaveData.GetBool(StoryKeyHelper.getKey(STORYKEY.firstKillEnemy), false) == false)
                {
                    GameObject messageCanvas = GameObject.Find("MessageCanvas");
                    string[] talkMessages = messageCanvas.GetComponent<MessageList>().getMessageList(10);
                    Message.skey = STORYKEY.firstKillEnemy;
                    messageCanvas.GetComponent<SetStory>().setMainStory(STORYKEY.firstKillEnemy, talkMessages);
                }

                //敵を倒した回数を記録
                int count = SaveData.GetInt(GoalKeyHelper.getKey(GOALKEY.killEnemyNum),0);
                count++;
                SaveData.SetInt(GoalKeyHelper.getKey(GOALKEY.killEnemyNum), count);
                
                SaveData.Save();

                // Goals 9 to 12 are marked when the saved count equals 5, 10, 20 and 50; since it
                // rises by one per kill, each is matched once.
                if (count == 5)
                {
                    tanmatu script = GameObject.Find("tanmatuWindow").GetComponent<tanmatu>();
                    script.setGoalClearedList(9);
                }

                if (count == 10)
                {
                    tanmatu script = GameObject.Find("tanmatuWindow").GetComponent<tanmatu>();
                    script.setGoalClearedList(10);
                }

                if (count == 20)
                {
                    tanmatu script = GameObject.Find("tanmatuWindow").GetComponent<tanmatu>();
                    script.setGoalClearedList(11);
                }

                if (count == 50)
                {
                    tanmatu script = GameObject.Find("tanmatuWindow").GetComponent<tanmatu>();
                    script.setGoalClearedList(12);
                }
            }

            _fadecnt++;
            // Alpha drops 0.03 per frame after 30 frames, so from 1 it needs 34 steps to pass 0,
            // and the object is destroyed on the next frame, about 65 frames after death.
            if (_fadecnt > 30)
            {
                if (_fadeout <= 0)
                {
                    Destroy(this.gameObject);
                }
                else
                {
                    _fadeout -= 0.03f;
                }
                transform.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, _fadeout);
                // The gauge base and slider background fade with the sprite; the background keeps
                // a black colour.
                slider.gameObject.transform.Find("enemyGuage_Base").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, _fadeout);
                slider.gameObject.transform.Find("Background").GetComponent<Image>().color = new Color(0,0,0,_fadeout);
            }
        }
    }


    //消しゴムの歩き攻撃
    void OnTriggerStay2D(Collider2D collision)
    {
        // bullet1 costs 75 HP and bullet3 costs 25, so with the default 100 HP two bullet1 hits or
        // four bullet3 hits kill. A hit in 待機 starts 警戒, which the next Update keeps unless the
        // gap is above lose.
        if (collision.gameObject.name == "bullet1(Clone)")
        {
            //エフェクトインスタンス生成
            GameObject effect = Instantiate(effect1, collision.gameObject.transform.position, Quaternion.identity);
            //エフェクト2秒後に削除
            Destroy(effect, 2f);
            Destroy(collision.gameObject);
            if (mode == "待機")
            {
                mode = "警戒";
            }
            enemyHP = enemyHP - 75;
            if (enemyHP <= 0)
            {
                dethEnemy();
            }

        }
        if (collision.gameObject.name == "bullet3(Clone)")
        {
            //エフェクトインスタンス生成
            GameObject effect = Instantiate(effect2, collision.gameObject.transform.position, Quaternion.identity);
            //エフェクト0.3秒後に削除
            Destroy(effect, 0.3f);
            Destroy(collision.gameObject);
            if (mode == "待機")
            {
                mode = "警戒";
            }
            enemyHP = enemyHP - 25;
            if (enemyHP <= 0)
            {
                dethEnemy();
            }

        }

        if(collision.gameObject.name == "stopObject")
        {
            // Expects a child named point carrying stoppoint, whose muki names the side of the
            // point the enemy may not go past.
            Transform tr = collision.transform.Find("point");

            Vector2 pos = this.transform.position;
            // Reaching or passing the point on its muki side holds the enemy at the point and resets
            // taikimode, so the wander picks again.
            if(tr.GetComponent<stoppoint>().no == 2)
            {
                Vector3 enetrypoint = tr.transform.position;
                string muki = tr.GetComponent<stoppoint>().muki;
                if (muki == "左")
                {
                    if (pos.x <= enetrypoint.x)
                    {
                        pos.x = enetrypoint.x;
                        taikimode = -1;
                    }
                }
                else
                {
                    if (pos.x >= enetrypoint.x)
                    {
                        pos.x = enetrypoint.x;
                        taikimode = -1;
                    }
                }
                
            }
            else
            {
                Vector3 enetrypoint = tr.transform.position;
                string muki = tr.GetComponent<stoppoint>().muki;
                if (muki == "左")
                {
                    if (pos.x <= enetrypoint.x)
                    {
                        pos.x = enetrypoint.x;
                        taikimode = -1;
                    }
                }
                else
                {
                    if (pos.x >= enetrypoint.x)
                    {
                        pos.x = enetrypoint.x;
                        taikimode = -1;
                    }
                }
            }
            // Only x changes; y comes from the current position and z is kept.
            this.transform.position = new Vector3(pos.x, pos.y, this.transform.position.z);


        }
    }

    //ナイフの攻撃
    public void knife()
    {
        // Each knife hit costs 30 plus 5 per mainstatus.MAXKnife; with MAXKnife 2 that is 40, so
        // three hits kill a 100 HP enemy.
        _attackflag = true;
         int atack = 30 + mainstatus.MAXKnife * 5;
        enemyHP = enemyHP - atack;
        if (mode == "待機")
        {
            mode = "警戒";
        }
        if (enemyHP <= 0)
        {
            dethEnemy();
        }
    }



    /// <summary>
    /// Turns the weights into running totals and, for each roll of 1 to 100, takes the first entry
    /// whose total reaches it. Example: 10, 30, 50 give 10, 40, 90; a roll of 35 picks the second
    /// entry, and 95 picks none.
    /// </summary>
    void itempop()
    {
        if (drop == null)
        {
            return;
        }
        //アイテムごとの確率配列を作る(10 30 50なら10 40 90)
        int[] dropp = new int[drop.Length];
        for (int i= 0;i< drop.Length; i++)
        {
            if (i == 0)
            {
                dropp[i] = drop[i].dropprobability;
            }
            else
            {
                dropp[i] = dropp[i-1] + drop[i].dropprobability;
            }
        }

        

        // Normal enemies always roll for droppos1, then droppos2 with 80 percent chance and
        // droppos3 with 50. Failing the droppos2 chance returns, so droppos3 is reached 40 percent
        // of the time.
        if (gameObject.name != "iBM")
        {
            Vector3 apos = droppos1.transform.position;
            Vector3 bpos = droppos2.transform.position;
            Vector3 cpos = droppos3.transform.position;

            //次のエリアの始点からどのくらいはなれるか。
            float leftRange = 0.56194097f;
            float rightRange = 2.006298f;

            rand = Random.Range(1, 101);
            for (int i= 0;i < dropp.Length; i++)
            {
                if (dropp[i] >= rand)
                {
                    //エリアの行き来できる範囲に落とす
                    bool NextAria = true;

                    // A point closer to the left marker than leftRange spawns the item at marker x
                    // plus leftRange, at the point's height; the right marker mirrors this with
                    // rightRange. NextAria stays true only when neither applies, and the item then
                    // spawns at the point.
                    if (NextObjLeft != false)
                    {
                        if (apos.x < NextObjLeft.transform.position.x + leftRange)
                        {
                            apos.x = NextObjLeft.transform.position.x + leftRange;
                            NextAria = false;
                            Instantiate(drop[i].dropitem, new Vector2(apos.x , droppos1.transform.position.y), Quaternion.identity);
                        }
                    }

                    if (NextObjRight != false)
                    {
                        if (apos.x > NextObjRight.transform.position.x - rightRange )
                        {
                            apos.x = NextObjRight.transform.position.x - rightRange;
                            NextAria = false;
                            Instantiate(drop[i].dropitem, new Vector2(apos.x, droppos1.transform.position.y), Quaternion.identity);
                        }
                    }

                    if (NextAria)
                    {
                        Instantiate(drop[i].dropitem, droppos1.transform.position, Quaternion.identity);
                    }
                    break;
                }
            }
            rand = Random.Range(1, 101);
            if (rand <= 80)
            {
                rand = Random.Range(1, 101);
                for (int i = 0; i < dropp.Length; i++)
                {
                    if (dropp[i] >= rand)
                    {
                        //エリアの行き来できる範囲に落とす
                        bool NextAria = true;
                        if (NextObjLeft != false)
                        {
                            if (bpos.x < NextObjLeft.transform.position.x + leftRange)
                            {
                                bpos.x = NextObjLeft.transform.position.x + leftRange;
                                NextAria = false;
                                Instantiate(drop[i].dropitem, new Vector2(bpos.x, droppos2.transform.position.y), Quaternion.identity);
                            }
                        }

                        if (NextObjRight != false)
                        {
                            if (bpos.x > NextObjRight.transform.position.x - rightRange)
                            {
                                bpos.x = NextObjRight.transform.position.x - rightRange;
                                NextAria = false;
                                Instantiate(drop[i].dropitem, new Vector2(bpos.x, droppos2.transform.position.y), Quaternion.identity);
                            }
                        }

                        if (NextAria)
                        {
                            Instantiate(drop[i].dropitem, droppos2.transform.position, Quaternion.identity);
                        }
                        break;
                    }
                }
            }
            else
            {
                return;
            }

            rand = Random.Range(1, 101);
            if (rand <= 50)
            {
                rand = Random.Range(1, 101);
                for (int i = 0; i < dropp.Length; i++)
                {
                    if (dropp[i] >= rand)
                    {
                        //エリアの行き来できる範囲に落とす
                        bool NextAria = true;
                        if (NextObjLeft != false)
                        {
                            if (cpos.x < NextObjLeft.transform.position.x + leftRange)
                            {
                                cpos.x = NextObjLeft.transform.position.x + leftRange;
                                NextAria = false;
                                Instantiate(drop[i].dropitem, new Vector2(cpos.x, droppos3.transform.position.y), Quaternion.identity);
                            }
                        }

                        if (NextObjRight != false)
                        {
                            if (cpos.x > NextObjRight.transform.position.x - rightRange)
                            {
                                cpos.x = NextObjRight.transform.position.x - rightRange;
                                NextAria = false;
                                Instantiate(drop[i].dropitem, new Vector2(cpos.x, droppos3.transform.position.y), Quaternion.identity);
                            }
                        }

                        if (NextAria)
                        {
                            Instantiate(drop[i].dropitem, droppos3.transform.position, Quaternion.identity);
                        }
                        break;
                    }
                }
            }

        }
        //IBM特別処理
        else
        {
            // iBM rolls twelve items, four around each drop point: on it, 0.5 to either side, and
            // 0.1 right and 0.3 down. These drops are not held inside the area limits. A roll above
            // the last total leaves its place empty.
            GameObject[] drops = new GameObject[12];
            for(int i = 0; i < drops.Length; i++)
            {
                rand = Random.Range(1, 101);
                for (int j = 0; j < dropp.Length; j++)
                {
                    if (dropp[j] >= rand)
                    {
                        drops[i] = drop[j].dropitem;
                        break;
                    }
                }
            }
            if (drops[0]) Instantiate(drops[0], droppos1.transform.position, Quaternion.identity);
            if (drops[1]) Instantiate(drops[1], new Vector2(droppos1.transform.position.x+0.5f, droppos1.transform.position.y), Quaternion.identity);
            if (drops[2]) Instantiate(drops[2], new Vector2(droppos1.transform.position.x-0.5f, droppos1.transform.position.y), Quaternion.identity);
            if (drops[3]) Instantiate(drops[3], new Vector2(droppos1.transform.position.x + 0.1f, droppos1.transform.position.y - 0.3f), Quaternion.identity);
            if (drops[4]) Instantiate(drops[4], droppos2.transform.position, Quaternion.identity);
            if (drops[5]) Instantiate(drops[5], new Vector2(droppos2.transform.position.x + 0.5f, droppos2.transform.position.y), Quaternion.identity);
            if (drops[6]) Instantiate(drops[6], new Vector2(droppos2.transform.position.x - 0.5f, droppos2.transform.position.y), Quaternion.identity);
            if (drops[7]) Instantiate(drops[7], new Vector2(droppos2.transform.position.x + 0.1f, droppos2.transform.position.y - 0.3f), Quaternion.identity);
            if (drops[8]) Instantiate(drops[8], droppos3.transform.position, Quaternion.identity);
            if (drops[9]) Instantiate(drops[9], new Vector2(droppos3.transform.position.x + 0.5f, droppos3.transform.position.y), Quaternion.identity);
            if (drops[10]) Instantiate(drops[10], new Vector2(droppos3.transform.position.x - 0.5f, droppos3.transform.position.y), Quaternion.identity);
            if (drops[11]) Instantiate(drops[11], new Vector2(droppos3.transform.position.x + 0.1f, droppos3.transform.position.y - 0.3f), Quaternion.identity);
        }
    }



    //エネミーを倒したとき
    void dethEnemy()
    {
        //コライダー切る
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        //アイテムドロップ
        itempop();
        //死亡アニメーション・エフェクト 
        if (enemyKind == 5) //エイチなら
        {
            _noppoEf.SetActive(false);
        }
        else
        {
            if (enemyKind == 1 || enemyKind == 6)  //ウーなら特殊エフェクト
            {
                // The woo blood timer starts at 60 and woobloodflag is raised, which Update reads
                // for every kind 1 and 6 enemy.
                _wooEf.SetActive(true);
                SystemScript.woobloodtime = 60;
                SystemScript.woobloodflag = true;
            }
            anim.SetTrigger("death");
        }
        //敵を倒したことを保存
        PlayerPrefs.SetInt("dethflag_" + this.gameObject.name, 1);
        // The kill flag is keyed by object name, so enemies sharing a name share it; Save writes
        // it immediately.
        PlayerPrefs.Save();

    }

    /// <summary>
    /// Queued by Update with Invoke; forces 待機 regardless of any mode set in the meantime.
    /// </summary>
    void rug()
    {
        mode = "待機";
    }
}
