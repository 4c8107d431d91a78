using UnityEngine;

public class NitroBackground : MonoBehaviour
{
	private Material m_nitro;
	// Use this for initialization
	void Start ()
	{
		m_nitro = gameObject.renderer.material;
	}
	
    
	
	// Update is called once per frame
	void Update ()
	{
		Vector2 offset = m_nitro.mainTextureOffset;
		
		//移动背景贴图
        offset.y += 0.2f;
		// Moves a fifth of the texture per frame, so one cycle lasts roughly five frames at any
		// frame rate.
		if (offset.y >= 1f)
        {
            offset.y = 0f;
			
		}
		
		m_nitro.mainTextureOffset = offset;
	}
}
