using UnityEngine;

public class Flash : MonoBehaviour {

	public string[] spriteNames;
	public float updateTime;

	private UISprite sprite;
	private int index;
	private float elapsed;

	// Use this for initialization
	void Start () {
		sprite = gameObject.GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
		elapsed += Time.deltaTime;
		// Advances one frame per interval; the counter restarts at zero, so leftover time past the
		// interval is dropped.
		if(elapsed > updateTime) {
			elapsed = 0;
			if(++index >= spriteNames.Length) {
				index = 0;
			}
			sprite.spriteName = spriteNames[index];
		}
	}
}
