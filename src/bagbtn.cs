/*
 * One bag inventory slot button. btnset fills it with an item's sprite and bag count (Istock), and
 * reset blanks it. push and pushDrone open the item's details in the storage or drone popup. A
 * slot is treated as filled only when data.name is not null, and reset stores a new itemdata.
 * setForcus moves the single highlight to this slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class bagbtn : MonoBehaviour {

	public int no;
	public Sprite s1;
	public Sprite s2;
	[System.NonSerialized] public itemdata data;
	public GameObject forcus;

	public void btnset(itemdata d){
		transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/itemList_itemList_base");

		transform.Find ("Image").GetComponent<Image> ().color = new Color (1,1,1, 1);
		transform.Find ("Image").GetComponent<Image> ().sprite = Resources.Load<Sprite> (d.gazou);
		// Item ids 1 and 4 get a 40 by 40 icon, ids 2 and 5 get 30 by 30, and every other id gets
		// 50 by 50. preserveAspect keeps the sprite's proportions inside that box.
		if (d.id == 1 || d.id == 4) {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (40, 40);
		} else if (d.id == 2 || d.id == 5) {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (30, 30);
		} else {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (50, 50);
		}
		transform.Find ("Image").GetComponent<Image> ().preserveAspect = true;

		transform.Find ("c1").gameObject.GetComponent<Text> ().text = d.Istock.ToString ();
		data = d;
	}

	public void reset(){
		// The slot number no is 1-based, so with MAXInventory 20, slots 21 and above are drawn
		// with s2 and slots up to 20 with s1.
		if (mainstatus.MAXInventory < no) {
			gameObject.GetComponent<Image> ().sprite = s2;
		} else {
			gameObject.GetComponent<Image> ().sprite = s1;
		}

		transform.Find ("Image").GetComponent<Image> ().color = new Color (1,1,1,0);

		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (116, 116);
        transform.Find("c1").gameObject.GetComponent<Text>().text = string.Empty;
		data = new itemdata ();
	}

	public void push(){
		// An empty slot within capacity does nothing. An empty slot beyond capacity opens the
		// souko storeWindow instead of a detail view.
		if (data.name != null) {
			
			setSE.SE (4);

			souko _souko = GameObject.Find ("souko").GetComponent<souko> ();

			_souko.detail (data,2);
			// selectIndex is 0-based while no is 1-based, so slot 1 selects index 0.
			_souko.selectIndex = no - 1;

			setForcus ();
		} else if(mainstatus.MAXInventory < no){
			setSE.SE (4);
			souko _souko = GameObject.Find ("souko").GetComponent<souko> ();

			_souko.storeWindow.SetActive (true);
		}
	}

	public void pushDrone(){
		if (data.name != null) {
			setSE.SE (4);

			itemdrone _itemdrone = GameObject.Find ("itemdrone_popup_base").GetComponent<itemdrone> ();

			_itemdrone.detailBag (data);
			_itemdrone.selectIndex = no - 1;

			setForcus ();
		}
	}

	public void setForcus(){

		// Destroying every itemForcus-tagged object first keeps at most one highlight across all
		// slot buttons.
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("itemForcus");

		if (objs.Length > 0) {
			for (int i = 0; i < objs.Length; i++) {
				Destroy (objs [i]);
			}
		}

        GameObject item = Instantiate(forcus, transform.position, Quaternion.identity);

		item.transform.SetParent (this.transform);
		// SetParent keeps world scale by default, so local scale is reset to 1 to follow the
		// slot's own scale.
		item.transform.localScale = new Vector3 (1.0f,1.0f,1.0f);
	}
}
