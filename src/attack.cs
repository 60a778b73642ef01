/*
 * Player attack actions: attack1 fires bullet1 while the battery is not empty and drains 20
 * battery; attack2 calls knife on the target's enemyAI and spawns a short-lived knife sprite;
 * attack3 fires bullet3 and spends one item with id 17 from Inventory.other. Each attack reads its
 * target from move.nearObj on the same object and returns before spawning anything when that
 * target is null. When battery or stones run out, the empty popup is shown and rug hides it two
 * seconds later.
 */
using UnityEngine;

public class attack : MonoBehaviour {

	public GameObject bullet1;
	public GameObject knife;
	public GameObject bullet3;
	public GameObject empty;
	public GameObject pos1;
	public GameObject pos3;

	GameObject obj;

	// Use this for initialization
	void Start () {
        // The knife maximum is loaded from saved data at startup and defaults to 1 when nothing
        // was saved.
        mainstatus.MAXKnife = SaveData.GetInt(KeyHelper.getKey(KEY.initKnifeLevel), 1);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

	public void attack1(){

		if (battery.emptyFlag == false) {

            setSE.SE(17);

            obj = GetComponent<move>().nearObj;

            if (obj == null)
            {
                return;
            }

            Instantiate(bullet1, pos1.transform.position, Quaternion.identity);
			battery.BatteryDM (20);
		} else {
			// The Find guard keeps the popup and its timed hide from starting again while an
			// object named empty_pop exists in the scene.
			if (!GameObject.Find ("empty_pop")) {
				empty.SetActive (true);
				Invoke ("rug", 2f);	
			}
		}
	}
	public void attack2(){

        setSE.SE(13);

        obj = GetComponent<move>().nearObj;

        if (obj == null)
        {
            return;
        }

        obj.GetComponent<enemyAI>().knife();

        // "右" puts the knife 0.8 units to the right. Any other value of muki puts it 0.8 units to
        // the left and mirrors it with a 180 degree Y rotation. Both copies are destroyed after
        // 0.3 seconds.
        if (this.gameObject.GetComponent<move>().muki == "右"){

			GameObject obj = Instantiate (knife, transform.position + new Vector3 (0.8f, 0.0f, 0.0f), Quaternion.identity);
			Destroy (obj, 0.3f);
		} else {

			GameObject obj = Instantiate (knife, transform.position - new Vector3 (0.8f, 0.0f, 0.0f), Quaternion.identity);
			obj.transform.Rotate (new Vector3(0,180f,0));
			Destroy (obj, 0.3f);
		}
	
	}
	public void attack3(){

        obj = GetComponent<move>().nearObj;
        if (obj == null)
        {
			 return;
        }

		setSE.SE (15);

		Instantiate(bullet3, pos3.transform.position, Quaternion.identity);

		for (int i = 0; i < Inventory.other.Count; i++) {
			
			if (Inventory.other [i].id == 17) {
				itemdata data = Inventory.other [i];
				// With one or fewer left, itemupdate runs with mode 1, the weapon2 button handler
				// runs, the label shows 0 and weaponbtn.stone is cleared. Otherwise mode 2 is used
				// and the label shows stock minus one, so Istock 5 displays 4.
				if (data.Istock <= 1) {
					int[] num = {1};
					Inventory.itemupdate (data, 1, num);
					GameObject.Find ("weapon2").gameObject.GetComponent<weaponbtn> ().weapon2 ();
					GameObject.Find ("stonetext").GetComponent<UnityEngine.UI.Text> ().text = "0";
					weaponbtn.stone = false;
					if (!GameObject.Find ("empty_pop")) {
						empty.SetActive (true);
						Invoke ("rug", 2f);
					}
				} else {
					int[] num = {1};
					GameObject.Find ("stonetext").GetComponent<UnityEngine.UI.Text> ().text = (data.Istock-1).ToString();
					Inventory.itemupdate (data, 2, num);
				}
			}
		}
	}

	/// <summary>
	/// Invoked two seconds after the empty popup is shown, to hide it again.
	/// </summary>
	void rug()
	{
		empty.SetActive (false);
	}
}
