/*
 * One slot in the drone item popup holding an itemdronedata. btnset shows the item's sprite and
 * stock, and reset blanks the slot. push opens detailDrone on itemdrone, but only when data.name
 * is not null. setForcus keeps at most one itemForcus-tagged highlight by destroying the existing
 * ones before creating one under this button.
 */
using UnityEngine;
using UnityEngine.UI;

public class dronebtn : MonoBehaviour {

	public int no;
	public Sprite s1;
	public Sprite s2;
	[System.NonSerialized] public itemdronedata data;
	public GameObject forcus;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void btnset(itemdronedata d){
		transform.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/itemList_itemList_base");

		transform.Find ("Image").GetComponent<Image> ().color = new Color (1,1,1, 1);
		transform.Find ("Image").GetComponent<Image> ().sprite = Resources.Load<Sprite> (d.gazou);
		// Icon box is 40 by 40 for ids 1 and 4, 30 by 30 for ids 2 and 5, and 50 by 50 otherwise,
		// with the aspect ratio preserved.
		if (d.id == 1 || d.id == 4) {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (40, 40);
		} else if (d.id == 2 || d.id == 5) {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (30, 30);
		} else {
			transform.Find ("Image").GetComponent<RectTransform> ().sizeDelta = new Vector2 (50, 50);
		}
		transform.Find ("Image").GetComponent<Image> ().preserveAspect = true;

		transform.Find ("c1").gameObject.GetComponent<Text> ().text = d.stock.ToString ();
		data = d;
	}

	public void reset(){
		// The bag capacity decides the frame, so with MAXInventory 20, slots 21 and above use s2.
		if (mainstatus.MAXInventory < no) {
			gameObject.GetComponent<Image> ().sprite = s2;
		} else {
			gameObject.GetComponent<Image> ().sprite = s1;
		}

		transform.Find ("Image").GetComponent<Image> ().color = new Color (1,1,1,0);

		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (116, 116);
        transform.Find("c1").gameObject.GetComponent<Text>().text = string.Empty;
		data = new itemdronedata ();
	}

	public void push(){
		if (data.name != null) {
			setSE.SE (4);
			itemdrone _itemdrone = GameObject.Find ("itemdrone_popup_base").GetComponent<itemdrone> ();

			_itemdrone.detailDrone(data);
			// no is 1-based, so selectIndex is no minus 1.
			_itemdrone.selectIndex = no - 1;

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

		item.transform.SetParent (this.transform);
		item.transform.localScale = new Vector3 (1.0f,1.0f,1.0f);
	}

}
