/*
 * Chooses the panel for the characterset scene from the static mode, which is set before the scene
 * loads: 0 shows kyoka, 1 shows kakou and 2 shows souko. Modes 0 and 1 also show tutorial 2 or 3
 * when checkVisible returns false for it.
 */
using UnityEngine;

public class characterset : MonoBehaviour {

	public GameObject kyoka;
	public GameObject kakou;
	public GameObject souko;

	public GameObject tutorial;
    public static int mode = 2; //0:強化 1:加工 2; 倉庫


	// Use this for initialization
	void Start () {

		MainSoundScript.setMusic (3);

		if (mode == 0) {
			kyoka.SetActive (true);
            if(!tutorial.GetComponent<Tutorial>().checkVisible(2))
                tutorial.GetComponent<Tutorial>().Tutorialshow(2);

		}else if (mode == 1)
		{
			kakou.SetActive (true);
            if(!tutorial.GetComponent<Tutorial>().checkVisible(3))
                tutorial.GetComponent<Tutorial>().Tutorialshow(3);
		}
        else if (mode == 2)
        {
            this.souko.SetActive(true);
        }

    }

	// Update is called once per frame
	void Update () {
		
	}
}
