/*
 * One chest slot button. It works like the bag slot but shows the chest count Sstock and always
 * returns to sprite s1 on reset. push acts only when data.name is not null. It opens the item in
 * souko with source 1 and moves the highlight to this button, after destroying every other
 * itemForcus-tagged object.
 */
using UnityEngine;
using UnityEngine.UI;

public class chestbtn : MonoBehaviour {

	public int no;
	public Sprite s1;
	[System.NonSerialized] public itemdata data;
	public GameObject forcus;

	public void btnset(itemdata d){
		transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/itemList_itemList_base");

		transform.Find ("Image").GetComponent<Image> ().color = new Color (1,1,1, 1);
		transform.Find ("Image").GetComponent<Image> ().sprite = Resources.Load<Sprite> (d.gazou);
		// Ids 1 and 4 get a 40 by 40 icon, ids 2 and 5 get 30 by 30, and all other ids get 50 by
		// 50.
		if (d.id == 1 || d.id == 4) {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (40, 40);
		} else if (d.id == 2 || d.id == 5) {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (30, 30);
		} else {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (50, 50);
		}
		transform.Find ("Image").GetComponent<Image> ().preserveAspect = true;

		transform.Find ("c1").gameObject.GetComponent<Text> ().text = d.Sstock.ToString ();
		data = d;
	}

	public void reset(){
		gameObject.GetComponent<Image> ().sprite = s1;

		transform.Find ("Image").GetComponent<Image> ().color = new Color (1,1,1,0);

		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (116, 116);
        transform.Find("c1").gameObject.GetComponent<Text>().text = string.Empty;
		data = new itemdata ();
	}

	public void push(){
		if (data.name != null) {
			
			setSE.SE (4);
			souko _souko = GameObject.Find ("souko").GetComponent<souko> ();

			_souko.detail (data,1);
			// The 1-based slot number becomes a 0-based selection, so slot 3 selects index 2.
			_souko.selectIndex = no - 1;

			setForcus ();
		}
	}

	public void setForcus(){


		GameObject[] objs = GameObject.FindGameObjectsWithTag ("itemForcus");

		if (objs.Length > 0) {
			for (int i = 0; i < objs.Length; i++) {
				Destroy (objs [i]);
			}
		}

        GameObject item = Instantiate(forcus, transform.position, Quaternion.identity);
        // The new highlight gets a fixed name in place of the default clone name.
        item.name = "souko_0003_itemForcus(Clone)";

        item.transform.SetParent (this.transform);
		item.transform.localScale = new Vector3 (1.0f,1.0f,1.0f);
	}
}
