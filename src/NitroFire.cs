/*
 * Animates a flame quad. Each frame it steps the texture offset through a 2x2 sheet and rolls the
 * quad about its local z toward the main camera, as seen from its parent. After alphaTime seconds
 * it fades the _TintColor alpha. OnEnable restores the starting alpha captured in Awake, so the
 * flame can be shown again.
 */
using UnityEngine;

public class NitroFire : MonoBehaviour
{
	private const string ALPHA = "_TintColor";
	private Material mMaterial;
	// Use this for initialization
	void Awake ()
	{
		mMaterial = gameObject.renderer.material;
		cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
		t = transform;
		p = t.parent;
		color = mMaterial.GetColor(ALPHA);
		alpha = color.a;
	}
	
	void OnEnable()
	{
		mContinueTime = 0f;
		color.a = alpha;
		mMaterial.SetColor(ALPHA, color);
	}

	public Transform cameraTransform;
	public Transform t;
	public Transform p;
	private Color color;
	private float alpha;
	public float alphaTime = 4f;
	public float timeFactor = 1f;
	private float mContinueTime;

	// Update is called once per frame
	void Update ()
	{
		
		//fire UV move
		mContinueTime += UnityEngine.Time.deltaTime;
		
		Vector2 offset = mMaterial.mainTextureOffset;
		
        // The offset goes (0,0), (0.5,0), (0,0.5), (0.5,0.5) and then wraps, moving one cell per
        // frame.
        offset.x += 0.5f;
		if (offset.x >= 1f)
        {
            offset.x = 0f;
            offset.y += 0.5f;
            if (offset.y >= 1f)
            {
                offset.y = 0f;
			}
		}

		mMaterial.mainTextureOffset = offset;
		
		//Fire turn
		Vector3 evalVec = p.InverseTransformPoint(cameraTransform.position);
		// Angle of the camera in the parent's x-y plane, measured from the y axis. Negating it
		// rolls the flame toward the camera.
		float angle = Mathf.Atan2(evalVec.x, evalVec.y) * Mathf.Rad2Deg;
		Vector3 localEuler =t.localEulerAngles;
		localEuler.z = - angle;
		t.localEulerAngles = localEuler;
		
		if (mContinueTime > alphaTime)
		{
			// With alpha 1, alphaTime 4 and timeFactor 1, alpha is 0.5 at 4.5 s and reaches 0 at 5
			// s.
			color.a = (1f - (mContinueTime - alphaTime) * timeFactor) * alpha;
			mMaterial.SetColor(ALPHA, color);
		}
	}
}
