/*
 * Close button that fades out over 0.1 seconds, then loads the main2 scene and resets
 * move.movemode to 0. btntouchflag blocks repeated taps from starting a second fade or scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class close : MonoBehaviour {

	static System.Action bc;

    private bool btntouchflag = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Close(){

        if (!btntouchflag)
            return;

        btntouchflag = false;

		setSE.SE (2);

		Fade _fade = GameObject.Find("FadeCanvas").GetComponent<Fade>();
		_fade.FadeIn(0.1f, () =>
		{
			SceneManager.LoadScene("main2");
			move.movemode = 0;
		});
	}
}
