/*
 * Projectile whose direction is fixed at Start as the vector from itself to the character's
 * nearest target. It flips to face left when that target lies to the left. Each frame it moves by
 * a hundredth of that vector times speed, and it is destroyed after 15 seconds.
 */
using UnityEngine;

public class bullet : MonoBehaviour {

	GameObject enemy;
	Vector2 pos;
	public float speed=1.0f;

	// Use this for initialization
	void Start () {

		enemy = GameObject.Find ("character").GetComponent<move> ().nearObj;

		pos = enemy.transform.position - transform.position;

		if (pos.x < 0) {
			this.gameObject.transform.Rotate (0, 180, 0);
		}

		Invoke ("del", 15f);
	}
	
	// Update is called once per frame
	void Update () {

		transform.position += new Vector3 (pos.x / 100 * speed, pos.y / 100 * speed, 0);

		// Only bullet1 clones stretch: each frame x scale grows by 1 and y scale shrinks by 0.15.
		if (this.gameObject.name == "bullet1(Clone)") {
			transform.localScale -= new Vector3(-1.0f,0.15f,0f);
		}
	}

	void del()
	{

		Destroy (this.gameObject);
	}
}
