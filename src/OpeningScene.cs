/*
 * Plays a timed opening sequence and then loads the next scene. Update advances a numbered event
 * step whenever Message.eventwait is false. A step either hands text to the message canvas and
 * pauses, or counts elapsed time before revealing an image or requesting a fade. A fade raises the
 * alpha of fadeback's Image each frame, swaps the visible opening screens at full darkness, then
 * lowers it again. Invoked helpers play sound effects and start character animations, and skip
 * lets a button jump straight to the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// オープニングシーンのスクリプト
/// </summary>
public class OpeningScene : MonoBehaviour {
    /// <summary> オープニングのルート(最初の画面) </summary>
    public GameObject op1;
    /// <summary> オープニングの2枚目の画像 </summary>
    public GameObject op1_kyori;
    /// <summary> オープニングの3枚目の画像 </summary>
    public GameObject op1_planet;
    /// <summary> オープニングの4枚目の画像 </summary>
    public GameObject op1_map;
    /// <summary> オープニングの5枚目の画像 </summary>
    public GameObject op1_energy;
    /// <summary> オープニングのルート </summary>
    public GameObject op2;
    /// <summary> オープニングのルート </summary>
    public GameObject op3;
    /// <summary> オープニングのルート </summary>
    public GameObject op4;
    /// <summary> オープニングのルート(最後の画面) </summary>
    public GameObject op5;
    /// <summary> オープニング最終シーンAnim1 </summary>
    public GameObject op5_ani1;
    /// <summary> オープニング最終シーンAnim2 </summary>
    public GameObject op5_ani2;
    /// <summary> オープニング最終シーンAnim3 </summary>
    public GameObject op5_ani3;
    /// <summary> オープニングの背景 </summary>
    public GameObject fadeback = null;

    /// <summary> 暗転にかかる時間 </summary>
    public float fadenum = 0.01f;

    /// <summary> 音のクリップ </summary>
    public AudioClip[] audioClip;

    /// <summary>
    /// Animator on op1's Anim child; its op01_anim_int parameter is set to 1 at step 1 and to 2 at
    /// step 7.
    /// </summary>
    private Animator _ani_op;
    /// <summary> イベントの順番 </summary>
    private int eventnum;
    /// <summary> メッセージ </summary>
    private string[] messages;
    /// <summary> メッセージ </summary>
    private Message canvas;
    /// <summary> 暗転フラグ </summary>
    private bool fadeflag;
    /// <summary> 状態 </summary>
    private int fadestate;
    /// <summary> シーン </summary>
    private int scenenum = 2;
    /// <summary> イベントの時間 </summary>
    private float eventtime;
    /// <summary> ボタンタッチフラグ </summary>
    private bool btntouchflag = true;
    /// <summary>
    /// AudioSource on the SE object, shared by every sound effect here; audioClip must hold at
    /// least four clips because indices 0 to 3 are played.
    /// </summary>
    private AudioSource _audioSource;

    void Start() {
        MainSoundScript.setMusic(1);
        canvas = GameObject.Find("MessageCanvas").GetComponent<Message>();
        // Looked up once and reused by steps 1 and 7, so op1 must have a child named Anim carrying
        // an Animator.
        _ani_op = op1.transform.Find("Anim").GetComponent<Animator>();
        _audioSource = GameObject.Find("SE").GetComponent<AudioSource>();

        //フェードイン処理
        Message.eventwait = true;
        Fade _fadeManager = GameObject.Find("FadeCanvas").GetComponent<Fade>();
        _fadeManager.FadeOut(0.05f, () => {
            Message.eventwait = false;
        });
    }

    /// <summary>
    /// イベント進行と暗転処理
    /// </summary>
    void Update() {
        //MessageCanvasに連動
        if (!Message.eventwait) {
            //イベントを連続で進ませる
            bool flag = true;
            // Steps 0 and 7 leave flag true, so eventwait is set after them and the sequence
            // pauses until something clears it; every other step sets flag false and keeps running
            // frame by frame.
            if (eventnum == 0) {
                // A language of 0 picks the Japanese text; any other value picks English.
                if (SystemScript.language == 0) {
                    //メッセージ用の配列に文字列を格納。改行したいときは "\n" と書く
                    messages = new string[] { "君たちを呼び出した理由は分かるだろう？" + "\n" + "資源回収のための調査だよ。", "今回君たちに調査してもらう星は、ここだ。" };
                    //メッセージウィンドウを表示。名前はなしでもOK
                    canvas.setMessage(messages, "社長");
                } else {
                    messages = new string[] { "Hey, do you know the reason called up to this room? It's investigation for resource collection.", "This time, you make the investigation on this planet." };
                    canvas.setMessage(messages, "Boss");
                }
                eventnum++;
            } else
                if (eventnum == 1) {
                // No pause here: flag is false, so step 2 starts counting on the next frame while
                // setSE01 is scheduled 2 seconds out.
                _ani_op.SetInteger("op01_anim_int", 1);
                flag = false;
                eventnum++;
                Invoke("setSE01", 2);
            } else
                if (eventnum == 2) {
                // Steps 2 to 5 count seconds only in frames where eventwait is false, then reveal
                // one image each; with waits of 3, 1, 1 and 1 seconds the images appear 3, 4, 5
                // and 6 seconds after step 1, and step 6 adds 2 more, so the second message shows
                // at 8 seconds.
                eventtime += Time.deltaTime;
                if (eventtime >= 3f) {
                    eventtime = 0;
                    // The null check lets each of these images be left unassigned without stopping
                    // the sequence.
                    if (op1_kyori) {
                        op1_kyori.SetActive(true);
                    }
                    Message.eventwait = false;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 3) {
                eventtime += Time.deltaTime;
                if (eventtime >= 1f) {
                    eventtime = 0;
                    if (op1_planet) {
                        op1_planet.SetActive(true);
                    }
                    Message.eventwait = false;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 4) {
                eventtime += Time.deltaTime;
                if (eventtime >= 1f) {
                    eventtime = 0;
                    if (op1_map) {
                        op1_map.SetActive(true);
                    }
                    Message.eventwait = false;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 5) {
                eventtime += Time.deltaTime;
                if (eventtime >= 1f) {
                    eventtime = 0;
                    if (op1_energy) {
                        op1_energy.SetActive(true);
                    }
                    Message.eventwait = false;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 6) {
                eventtime += Time.deltaTime;
                if (eventtime >= 2f) {
                    eventtime = 0;

                    // Setting eventwait directly pauses the sequence while this message is shown,
                    // because this branch sets flag false and the check below would not.
                    Message.eventwait = true;
                    if (SystemScript.language == 0) {
                        //メッセージ用の配列に文字列を格納
                        messages = new string[] { "この星で、効率よく資源を調達するために、立派な地図を頼むよ。" };
                        //メッセージウィンドウを表示
                        canvas.setMessage(messages, "社長");
                    } else {
                        messages = new string[] { "Make a worthy map in this planet to procure resources efficiently." };
                        canvas.setMessage(messages, "Boss");
                    }
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 7) {
                _ani_op.SetInteger("op01_anim_int", 2);
                Animator ani_syujinko = op1.transform.Find("Anim").transform.Find("syujinko").GetComponent<Animator>();
                ani_syujinko.SetInteger("syujinko_int", 1);
                // The three extras start their animations at 0.5, 1.0 and 1.5 seconds; only
                // setAnimMobA clears eventwait, so step 8 waits for the last of them.
                Invoke("setAnimMobA", 1.5f);
                Invoke("setAnimMobB", 1.0f);
                Invoke("setAnimMobC", 0.5f);
                eventnum++;
            } else
                if (eventnum == 8) {
                eventtime += Time.deltaTime;
                // Steps 8 to 14 each wait a fixed time (7, 11, 10, 13, 10, 9 and 17 seconds), then
                // start a fade whose dark point shows the screen for scenenum 2 through 8; the
                // next timer starts right away, so each wait includes the fade.
                if (eventtime >= 7f) {
                    eventtime = 0;
                    //暗転フラグと状態を設定
                    fadeflag = true;
                    fadestate = 0;
                    scenenum = 2;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 9) {
                eventtime += Time.deltaTime;
                if (eventtime >= 11f) {
                    eventtime = 0;
                    //暗転フラグと状態を設定
                    fadeflag = true;
                    fadestate = 0;
                    scenenum = 3;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 10) {
                eventtime += Time.deltaTime;
                if (eventtime >= 10f) {
                    eventtime = 0;
                    //暗転フラグと状態を設定
                    fadeflag = true;
                    fadestate = 0;
                    scenenum = 4;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 11) {
                eventtime += Time.deltaTime;
                if (eventtime >= 13f) {
                    eventtime = 0;
                    //暗転フラグと状態を設定
                    fadeflag = true;
                    fadestate = 0;
                    scenenum = 5;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 12) {
                eventtime += Time.deltaTime;
                if (eventtime >= 10f) {
                    eventtime = 0;
                    //暗転フラグと状態を設定
                    fadeflag = true;
                    fadestate = 0;
                    scenenum = 6;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 13) {
                eventtime += Time.deltaTime;
                if (eventtime >= 9f) {
                    eventtime = 0;
                    //暗転フラグと状態を設定
                    fadeflag = true;
                    fadestate = 0;
                    scenenum = 7;
                    eventnum++;
                }
                flag = false;
            } else
                if (eventnum == 14) {
                eventtime += Time.deltaTime;
                if (eventtime >= 17f) {
                    eventtime = 0;
                    //暗転フラグと状態を設定
                    fadeflag = true;
                    fadestate = 0;
                    scenenum = 8;
                    eventnum++;
                }
                flag = false;
            }
            // After step 14 eventnum is 15 and no branch matches, so flag stays true and eventwait
            // is set again each time it is cleared.
            if (flag) {
                //次のイベント処理まで待たせる
                Message.eventwait = true;
            }
        }

        //暗転フラグが立っていたら暗転の処理を行う
        if (fadeflag) {
            // fadeback must be assigned before any fade starts, since its Image colour is read
            // every frame of the fade.
            Color col = fadeback.GetComponent<Image>().color;
            //暗転状態
            if (fadestate == 0) {
                //精一杯暗くする
                col.a = col.a + fadenum;
                // Clamping to exactly 1 matters: the brightening branch swaps screens only while
                // alpha equals 1, which holds on its first frame and not after the first
                // decrement, so each fade swaps once.
                if (col.a >= 1f) {
                    col.a = 1f;
                    //明転状態に切り替える
                    fadestate = 1;
                }
            }
            //明転状態
            else if (fadestate == 1) {
                //暗転真っ最中なら
                if (col.a == 1) {
                    //シーンの数に応じてスキップ処理を行う
                    if (scenenum == 2) {
                        // Each scenenum hides the previous screen and shows the next; clip 0 plays
                        // at scenes 2 and 4 only when the shared source is idle, so it never
                        // overlaps an effect still playing.
                        op1.SetActive(false);
                        op2.SetActive(true);
                        if (!_audioSource.isPlaying) {
                            _audioSource.PlayOneShot(audioClip[0]);
                        }
                    } else
                    if (scenenum == 3) {
                        op2.SetActive(false);
                        op3.SetActive(true);
                    } else
                    if (scenenum == 4) {
                        op3.SetActive(false);
                        op4.SetActive(true);
                        if (!_audioSource.isPlaying) {
                            _audioSource.PlayOneShot(audioClip[0]);
                        }
                    } else
                    if (scenenum == 5) {
                        op4.SetActive(false);
                        op5.SetActive(true);
                    } else if (scenenum == 6) {
                        op5_ani1.SetActive(false);
                        op5_ani2.SetActive(true);
                    } else if (scenenum == 7) {
                        op5_ani2.SetActive(false);
                        op5_ani3.SetActive(true);
                        if (!_audioSource.isPlaying) {
                            _audioSource.PlayOneShot(audioClip[2]);

                        }
                        // Four seconds later setSE04 stops the shared source and plays clip 3.
                        Invoke("setSE04", 4);
                    } else if (scenenum == 8) {
                        //フェードイン処理
                        Fade _fadeManager = GameObject.Find("FadeCanvas").GetComponent<Fade>();
                        // Scene 8 loads the scene named by the initScene save key, falling back to
                        // main2 when none is stored; unlike skip it does not write that key.
                        _fadeManager.FadeIn(0.05f, () => {
                            //次の画面のキーを取り出し
                            string str = SaveData.GetString(KeyHelper.getKey(KEY.initScene), "main2");
                            //SceneManagerで再生するシーンを指定
                            SceneManager.LoadScene(str);
                        });
                    }
                    // Clearing eventwait at full darkness keeps the step timers advancing through
                    // the rest of the fade.
                    Message.eventwait = false;
                }

                //暗く戻す
                col.a = col.a - fadenum;
                // Once alpha reaches 0 the fade ends and fadeflag stops this block until a step
                // starts another fade.
                if (col.a <= 0f) {
                    col.a = 0f;
                    //暗転フラグをOFF
                    fadeflag = false;
                }
            }
            // Color is a struct, so the edited copy has to be written back to the Image for the
            // change to show.
            fadeback.GetComponent<Image>().color = col;
        }

    }

    /// <summary>
    /// Invoked 2 seconds after step 1 starts the first animation.
    /// </summary>
    private void setSE01() {
        _audioSource.PlayOneShot(audioClip[1]);
    }

    /// <summary>
    /// Stop cuts any clip still playing, such as clip 2 from scene 7, before clip 3 starts.
    /// </summary>
    private void setSE04() {
        _audioSource.Stop();
        _audioSource.PlayOneShot(audioClip[3]);
    }
    private void setAnimMobA() {
        // Runs last of the three extras, so it also releases the pause set after step 7.
        Animator ani_mobA = op1.transform.Find("Anim").transform.Find("mobA").GetComponent<Animator>();
        ani_mobA.SetInteger("mobA_int", 1);
        Message.eventwait = false;
    }

    /// <summary>
    /// Invoked 1.0 second after step 7; does not touch eventwait.
    /// </summary>
    private void setAnimMobB() {
        Animator ani_mobB = op1.transform.Find("Anim").transform.Find("mobB").GetComponent<Animator>();
        ani_mobB.SetInteger("mobB_int", 1);
    }

    /// <summary>
    /// Invoked 0.5 seconds after step 7; does not touch eventwait.
    /// </summary>
    private void setAnimMobC() {
        Animator ani_mobC = op1.transform.Find("Anim").transform.Find("mobC").GetComponent<Animator>();
        ani_mobC.SetInteger("mobC_int", 1);
    }

    /// <summary>
    /// Meant for a button; btntouchflag lets only the first press count, so repeated taps start no
    /// second fade or scene load.
    /// </summary>
    public void skip() {
        if (btntouchflag) {
            //効果音を流す
            setSE.SE(1);

            btntouchflag = false;
            //フェードイン処理
            Fade _fadeManager = GameObject.Find("FadeCanvas").GetComponent<Fade>();

            _fadeManager.FadeIn(0.05f, () => {
                //次の画面のキーをメインシーンへ設定
                SaveData.SetString(KeyHelper.getKey(KEY.initScene), "main2");
                SaveData.Save();
                //次の画面のキーを取り出し
                string str = SaveData.GetString(KeyHelper.getKey(KEY.initScene), "main2");
                //SceneManagerで再生するシーンを指定
                SceneManager.LoadScene(str);
            });
        }
    }
}
