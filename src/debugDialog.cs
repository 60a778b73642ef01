/*
 * Closes this dialog: its close button calls no on the GameOverCanvas object's gameoverbtn
 * component, then destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class debugDialog : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    //　毎フレーム呼ばれる
    void Update()
    {

    }
    //　処理中のオブジェクトを削除するメソッド
    //　GameOverCanvasという名前のオブジェクトからgameoverbtnを取得する
    public void closebtn()
    {
        // GameObject.Find only matches active objects, so GameOverCanvas must be active when this
        // runs.
        gameoverbtn gameOver = GameObject.Find("GameOverCanvas").GetComponent<gameoverbtn>();
        gameOver.no();//noメソッドを呼ぶ
        Destroy(gameObject);
    }
}
