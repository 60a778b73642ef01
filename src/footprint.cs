using UnityEngine;

public class footprint : MonoBehaviour {

    SpriteRenderer R;
    private float alpha=1.0f;

	// Use this for initialization
	void Start () {
        R = GetComponent<SpriteRenderer>();
		
	}
	
	// Update is called once per frame
	void Update () {
        // Fades by 0.005 per frame and is destroyed after about 200 frames, so the timing depends
        // on frame rate.
        alpha -= 0.005f;

        R.color = new Color(R.color.r, R.color.g, R.color.b, alpha);

        if (alpha < 0)
        {
            Destroy(this.gameObject);
        }
    }
    
}
