/*
 * Buttons that set characterset.mode to 1, 0 or 2 and load the characterset scene. That scene then
 * opens the crafting, upgrade or storage panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class kakou_kyouka : MonoBehaviour {

	public void kakou(){
		setSE.SE (4);
		characterset.mode = 1;
		SceneManager.LoadScene ("characterset");
	}
	public void kyouka(){
		setSE.SE (4);
		characterset.mode = 0;
		SceneManager.LoadScene ("characterset");
	}

    public void souko()
    {
        setSE.SE(4);
        characterset.mode = 2;
        SceneManager.LoadScene("characterset");
    }
}
