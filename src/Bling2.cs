using UnityEngine;

public class Bling2 : AbstractWidget {

	public float interval;
	
	public UIWidget[] ObjList;
	private float mTimeCount;
	// Use this for initialization
	void OnEnable ()
	{
		mTimeCount = 0;
		ObjList[1].alpha = ObjList[0].alpha = 1;	
	}
	
	// Update is called once per frame
	void Update ()
	{
		mTimeCount += Time.deltaTime;
		if(mTimeCount > interval)
		{
			mTimeCount = 0;	
			// Both widgets take the first one's toggled alpha, so they blink together; at least
			// two entries are needed.
			ObjList[1].alpha = ObjList[0].alpha = 1 - ObjList[0].alpha;
		}
	}
}
