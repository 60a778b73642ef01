/*
 * Crafting screen. set looks up the product and the material by id in itemlist.item, shows their
 * details and resets the quantity to 1. plus, minus and max change the quantity in inp and recheck
 * whether bag plus chest stock covers use times quantity. KAKOU deducts the material, works out
 * how many products fit in the bag by free slots and weight, and opens the result popup. addBag or
 * addChest then stores the products, saves the list and calls checkGoalList, which records the
 * product id as crafted.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Crafting screen. data1 is the product and data2 the material. use is the material needed per
/// item. enoughflag is true when the stock covers the chosen quantity.
/// </summary>
public class kakou : MonoBehaviour {

	itemdata data1;
	itemdata data2;

	public Text t1;
	public Text t2;
	public Text t3;
	public Text t4;
	public Text t5;
	public Text t6;
	public GameObject gazou1;
	public GameObject gazou2;
	public InputField inp;
	bool enoughflag;
	int use;

	public GameObject effect;

	public GameObject popupWindow;

	public Image itemImage;

	public Text itemName;

	public Text itemNum;

	public Text itemDis;

	/// <summary>
	/// Quantity made by the last KAKOU, read later by addBag and addChest.
	/// </summary>
	int createnum;

	/// <summary>
	/// The product's itemlist entry found during KAKOU; its id and weight drive the bag fit and the
	/// goal record.
	/// </summary>
	itemdata createdata;

	/// <summary>
	/// How many of the last craft fit in the bag; 0 makes addBag do nothing.
	/// </summary>
	int addbagnum;

	Animator _popupAnim;

	public GameObject yaji1;
	public GameObject yaji2;

	public Text[] languageObjects;

	bool kakoubtntapflag = true;

	/// <summary>
	/// When false, the next set skips its sound once and sets the flag back to true. KAKOU clears
	/// it before calling set itself, so a craft plays only the craft sound.
	/// </summary>
	bool firstSEflag = true;

	// Use this for initialization
	void Start () {

		_popupAnim = popupWindow.GetComponent<Animator>();

		kakoubtntapflag = true;

		// Language 0 selects Japanese labels. Any other value selects English and zeroes the
		// letter spacing on two labels.
		if (SystemScript.language == 0)
		{
			languageObjects[0].text = "加工";
			languageObjects[1].text = "必要素材";
			languageObjects[2].text = "所持数/必要数";
			languageObjects[3].text = "作成数";
			languageObjects[4].text = "作成";
			languageObjects[5].text = "重さ";
			languageObjects[6].text = "所持";
			languageObjects[7].text = "完成";
			languageObjects[8].text = "BAGに追加";
			languageObjects[9].text = "倉庫に追加";
			languageObjects[10].text = "強化";
			languageObjects[11].text = "倉庫";
			t6.text = "素材が足りません";
		}
		else
		{
			languageObjects[0].text = "Processing";
			languageObjects[1].text = "Need materials";
			languageObjects[2].text = "Have / Need";
			languageObjects[3].text = "Quantity";
			languageObjects[4].text = "Create";
			languageObjects[5].text = "Weight";
			languageObjects[6].text = "Have";
			languageObjects[7].text = "Completed";
			languageObjects[8].text = "Add to BAG";
			languageObjects[9].text = "Add to CHEST";
			languageObjects[10].text = "Upgrade";
			languageObjects[10].GetComponent<UnityEngine.UI.LetterSpacing>().spacing = 0.0f;
			languageObjects[11].text = "CHEST";
			languageObjects[11].GetComponent<UnityEngine.UI.LetterSpacing>().spacing = 0.0f;
			t6.text = "Material shortage";
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	public void set(int id,int sozaiID,int c){

		if (firstSEflag)
		{
			setSE.SE(4);
		}
		else
		{
			firstSEflag = true;
		}

		// Both lookups scan the whole list and keep the last match. An id that is not found leaves
		// the field with its previous value.
		for (int i = 0; i < itemlist.item.Count; i++) {
			if (itemlist.item [i].id == id) {
				data1 = itemlist.item [i];
			}
			if (itemlist.item [i].id == sozaiID) {
				data2 = itemlist.item [i];
			}
		}


		t1.text = data1.name;
		t2.text = data1.exp;
		t3.text = data1.weight.ToString ();
		t4.text = (data1.Istock+data1.Sstock).ToString ();
		gazou1.GetComponent<Image> ().sprite = Resources.Load<Sprite> (data1.gazou);

		gazou1.GetComponent<Image> ().SetNativeSize();
		gazou1.GetComponent<Image> ().enabled = true;

		gazou2.GetComponent<Image> ().sprite = Resources.Load<Sprite> (data2.gazou);

		gazou2.GetComponent<Image> ().SetNativeSize();
		gazou2.GetComponent<Image> ().enabled = true;

		use = c;
		enoughflag = false;
		inp.text = string.Empty;
		inp.text = "1";
		t5.text =(data2.Istock+data2.Sstock).ToString () + " / " +use;

		// Check for quantity 1. Example: use 3 with Istock 2 and Sstock 4 totals 6, so it is
		// enough. With a total of 2, the count turns red and the shortage text appears.
		if (use <= data2.Istock+data2.Sstock) {
			enoughflag = true;
			t6.gameObject.SetActive (false);
			t5.color = new Color (0.6f,0.57f,0.67f);
		} else {
			enoughflag = false;
			t6.gameObject.SetActive (true);
			t5.color = new Color (1f, 0f,0f);
		}



	}

	public void plus(){
		// With use 0 the quantity buttons do nothing.
		if (use == 0) {
			return;
		}
		if (inp.text == string.Empty) {

		} else {
			// plus stops at 99, and an empty field restarts at 1.
			if (int.Parse (inp.text) == 99) {
				return;
			}
		}

		setSE.SE (4);

		if (inp.text == string.Empty) {
			inp.text = "1";

			t5.text = (data2.Istock+data2.Sstock).ToString () + " / " + use;
		
			if (use <= data2.Istock+data2.Sstock) {
				enoughflag = true;
				t6.gameObject.SetActive (false);
				t5.color = new Color (0.6f,0.57f,0.67f);
			} else {
				enoughflag = false;
				t6.gameObject.SetActive (true);
				t5.color = new Color (1f, 0f,0f);
			}
		} else {
			int num = int.Parse (inp.text);
			num++;
			inp.text = num.ToString ();

			// Example: use 3 and quantity 4 raised to 5 shows the total over 15 and compares 15
			// with the total stock.
			t5.text = (data2.Istock+data2.Sstock).ToString () + " / " + (use * num);
		
			if (use * num <= data2.Istock+data2.Sstock) {
				enoughflag = true;
				t6.gameObject.SetActive (false);
				t5.color = new Color (0.6f,0.57f,0.67f);
			} else {
				enoughflag = false;
				t6.gameObject.SetActive (true);
				t5.color = new Color (1f, 0f,0f);
			}
		}
	}

	public void minus(){

		if (use == 0) {
			return;
		}


		setSE.SE (4);

		if (inp.text == string.Empty) {
			return;
		} else if (inp.text == "1") {
			t5.text = string.Empty;
			inp.text = string.Empty;
			enoughflag = false;
		} else {
			int num = int.Parse (inp.text);
			num--;
			inp.text = num.ToString ();
			t5.text = (data2.Istock+data2.Sstock).ToString () + " / " + (use * num);
			if (use * num <= data2.Istock+data2.Sstock) {
				enoughflag = true;
				t6.gameObject.SetActive (false);
				t5.color = new Color (0.6f,0.57f,0.67f);
			} else {
				enoughflag = false;
				t6.gameObject.SetActive (true);
				t5.color = new Color (1f, 0f,0f);
			}
		}

	}

	public void max(){
		
		if (use == 0) {
			return;
		}

		if ((data2.Istock+data2.Sstock) / use == 0) {
			return;
		}

		setSE.SE (4);


		// Largest whole quantity the combined stock allows, by integer division. A total of 10
		// with use 3 gives 3, which needs 9. A quotient of 0 returned above and left the field
		// unchanged.
		int num = (data2.Istock+data2.Sstock) / use;

		inp.text = num.ToString();
		t5.text = (data2.Istock+data2.Sstock).ToString () + " / " + (use * num);
		enoughflag = true;
		t6.gameObject.SetActive (false);
		t5.color = new Color (0.6f,0.57f,0.67f);
	
	}

	public void KAKOU(){
		// kakoubtntapflag stays false until addBag or addChest, so a second craft cannot start
		// while the result popup is open. A quantity typed into inp is checked against the stock
		// again.
		if (enoughflag && kakoubtntapflag && 0 < int.Parse (inp.text) && use * int.Parse (inp.text) <= data2.Istock+data2.Sstock) {
			setSE.SE (6);

            firstSEflag = false;

			kakoubtntapflag = false;

			// Counts category 0 items that still have bag stock after the deduction, which is the
			// number of occupied bag slots.
			int itemnum = 0;

			List <itemdata> list = itemlist.item;

			for (int i = 0; i < list.Count; i++) {
				if (list [i].id == data2.id) {
					itemdata data = list [i];
					// Material comes from the bag first, then the chest. Example: need 12 with
					// Istock 5 gives Istock 0 and Sstock reduced by 7. The check above guarantees
					// the total is enough.
					if (use * int.Parse (inp.text) > list [i].Istock) {
						int num = use * int.Parse (inp.text) - list [i].Istock;
						data.Istock = 0;
						data.Sstock -= num;

						list [i] = data;
					} else {
						data.Istock -= use * int.Parse (inp.text);
						list [i] = data;
						itemlist.item = list;
					}
				}

				if (list [i].id == data1.id) {
					createdata = list [i];
				}
			
				if (list [i].cate == 0) {
					if (list [i].Istock > 0) {
						itemnum++;
					}
				}
			}

			// Turning the effect off and then on restarts it even if it is still active.
			effect.SetActive (false);
			effect.SetActive (true);

			createnum = int.Parse (inp.text);	

			itemImage.sprite = Resources.Load<Sprite> (data1.gazou);
			itemName.text = data1.name;
			itemNum.text = inp.text;

			int fitnum = 0;

			int bagweight = 0;

			addbagnum = 0;

			bool capaFlag = true;

			// The bag is full by slots unless the product already has a bag slot or crafting
			// used up the material's bag stock.
			if (mainstatus.MAXInventory <= itemnum) {
				capaFlag = false;

			}

			// bagweight is the bag's current weight: Istock times weight over category 0 items.
			foreach (itemdata i in list) {
				if (i.Istock > 0 && i.cate == 0) {
					bagweight += i.Istock * i.weight;
				}

				if (i.id == createdata.id && i.Istock > 0) {
					capaFlag = true;
				}

				if (i.id == data2.id && i.Istock == 0 && data2.Istock > 0) {
					capaFlag = true;
				}
			}

			//所持量の判定
			if (mainstatus.MAXWeight - bagweight <= 0) {
				fitnum = 0;
			} else {
				// Example: MAXWeight 100, bagweight 70 and product weight 4 give 7 by integer
				// division; with createnum 5, fitnum is capped at 5.
				fitnum = (mainstatus.MAXWeight - bagweight) / createdata.weight;

				if (fitnum > createnum) {
					fitnum = createnum;
				}
			}

			// Three outcomes follow: all fit, none fit or only fitnum fit. When capaFlag is false
			// there is no free slot and addbagnum stays 0.
			if (capaFlag) {
				if (fitnum == createnum) {
                    if (SystemScript.language == 0)
                    {
                        itemDis.text = "全てをBAGに追加できます";
                    }
                    else
                    {
                        itemDis.text = "You can add all item in the BAG";
                    }	
					addbagnum = createnum;
				} else if (fitnum == 0) {
                    if (SystemScript.language == 0)
                    {
                        itemDis.text = "BAGの容量が足りません";
                    }
                    else
                    {
                        itemDis.text = "BAG is over capacity";
                    }
  
					addbagnum = 0;
				} else {
					addbagnum = fitnum;
                    if (SystemScript.language == 0)
                    {
                        itemDis.text = addbagnum + "個BAGに追加できます";
                    }
                    else
                    {
                        itemDis.text = "You can add " + addbagnum + " items in the BAG";
                    }
				}
			} else {
                if (SystemScript.language == 0)
                {
                    itemDis.text = "BAGの空き枠が足りません";
                }
                else
                {
                    itemDis.text = "BAG don't have a space";
                }
                addbagnum = 0;
			}

			// The result popup opens 0.5 seconds later through openPopup.
			Invoke ("openPopup", 0.5f);

			itemlist.item = list;
			// set reloads data1 and data2 from the updated list and refreshes the display. Because
			// firstSEflag was cleared, this call plays no sound and re-arms the flag.
			set (data1.id, data2.id, use);
		}
	}

	/// <summary>
	/// Deactivating before activating restarts the popup even if it was left active.
	/// </summary>
	void openPopup(){
		popupWindow.SetActive (false);

		popupWindow.SetActive (true);
	}

	/// <summary>
	/// Does nothing when addbagnum is 0, so the popup stays open and only addChest can close it.
	/// Saves the list and re-enables crafting. A craft is added to the bag or the chest once.
	/// </summary>
	public void addBag(){

		if (addbagnum > 0 && !kakoubtntapflag) {
			
			setSE.SE (1);
			List <itemdata> list = itemlist.item;
			for (int i = 0; i != list.Count; i++) {
				if (list [i].id == createdata.id) {
					itemdata data = list [i];
					// The part that does not fit goes to the chest. Example: createnum 5 and
					// addbagnum 3 add 3 to Istock and 2 to Sstock.
					data.Istock += addbagnum;
					int num = createnum - addbagnum;
					data.Sstock += num;
					list [i] = data;
					break;
				}
			}
			itemlist.item = list;
			SaveData.SetList<itemdata> (KeyHelper.getKey(KEY.itemlist), list);
			SaveData.Save ();
			_popupAnim.SetTrigger ("close");
			kakoubtntapflag = true;
			checkGoalList();
		}
	}

	public void addChest(){

		// A true flag means no craft is waiting for placement, so nothing is added.
		if (kakoubtntapflag) {
			return;
		}

		setSE.SE (1);
		List <itemdata> list = itemlist.item;
		for (int i = 0; i != list.Count; i++) {
			if (list [i].id == createdata.id) {
				itemdata data = list [i];
				data.Sstock += createnum;
				list [i] = data;
				break;
			}
		}
		itemlist.item = list;
		SaveData.SetList<itemdata> (KeyHelper.getKey(KEY.itemlist), list);
		SaveData.Save ();
		_popupAnim.SetTrigger ("close");
		kakoubtntapflag = true;
		checkGoalList();
	}

	void checkGoalList(){

		// The saved list holds distinct crafted product ids. An id is appended only the first time
		// that product is made.
		List<int> goalClearedList = SaveData.GetList<int>(GoalKeyHelper.getKey(GOALKEY.createItemNum), new List<int>());

		bool flag = true;

		foreach (int num in goalClearedList) {
			if(num == createdata.id)
			{
				flag = false;
				break;
			}
		}

		if (flag) {
			goalClearedList.Add (createdata.id);
			SaveData.SetList<int>(GoalKeyHelper.getKey(GOALKEY.createItemNum),goalClearedList);
			SaveData.Save ();
		}

        tanmatu _tanmatu = GameObject.Find("tanmatuWindow").GetComponent<tanmatu>();
        // Goal 15 is reported when the list holds exactly six ids. It is reported again on any
        // later craft while the size is still six.
        if (goalClearedList.Count == 6)
        {
            _tanmatu.setGoalClearedList(15);
        }
	}
}
