/*
 * Steps its material's texture offset each frame. x alternates between 0 and 0.5, and y is forced
 * back to 0 every frame, so only two cells of the sheet are shown.
 */
using UnityEngine;

public class FlashFire : MonoBehaviour
{
	private Material m_spark;
	// Use this for initialization
	void Awake ()
	{
		// renderer.material gives this object its own material instance, so offset changes do not
		// reach other renderers.
		m_spark = gameObject.renderer.material;
		cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
		t = transform;
		p = t.parent;
	}
	
	private Transform cameraTransform;
	private Transform t;
	private Transform p;

	// Update is called once per frame
	void Update ()
	{
		Vector2 offset = m_spark.mainTextureOffset;
		
		//移动背景贴图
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
		
		offset.y = 0f;
		
		m_spark.mainTextureOffset = offset;
	}
}
