// Stands in for NGUI 3.x widgets: UIRect, UIWidget, UIBasicSprite, UISprite, UITexture, UILabel, UIPanel, UIDrawCall, UIAtlas, UISpriteData.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform cachedTransform { get { return transform; } }
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	/// <summary>
	/// Only Left (3) and Center (4) of NGUI's nine pivots exist here, keeping NGUI's numbers.
	/// </summary>
	public enum Pivot { Left = 3, Center = 4 }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth;
	public int width = 100;
	public int height = 100;
	// Set by the panel when it draws the widget; nothing is drawn here, so it stays null.
	public UIDrawCall drawCall;

	public override float alpha { get { return color.a; } set { color.a = value; } }
	public virtual Texture mainTexture { get { return null; } set { } }
}

public class UIBasicSprite : UIWidget
{
	/// <summary>
	/// NGUI also has the Tiled, Filled and Advanced types, which do not exist here.
	/// </summary>
	public enum Type { Simple, Sliced }

	public Type type = Type.Simple;
	float mFillAmount = 1f;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	public override Texture mainTexture { get { return atlas != null ? atlas.texture : null; } set { } }
}

public class UITexture : UIBasicSprite
{
	Texture mTexture;

	public override Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}

public class UILabel : UIWidget
{
	/// <summary>
	/// NGUI's fourth overflow mode, ResizeHeight, is absent here.
	/// </summary>
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely }

	public string text = "";
	public int fontSize = 16;
	public FontStyle fontStyle;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public Font trueTypeFont;
}

public class UIPanel : UIRect
{
	public int depth;
	float mAlpha = 1f;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}

public class UIDrawCall : MonoBehaviour
{
	public int renderQueue = 3000;
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	// The atlas's sprites, one "name width height" entry each (NGUI keeps them serialized as a list).
	public string[] sprites;
	List<UISpriteData> mSprites;

	public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

	public UISpriteData GetSprite(string name)
	{
		if (mSprites == null)
		{
			mSprites = new List<UISpriteData>();
			if (sprites != null)
			{
				foreach (string s in sprites)
				{
					string[] p = s.Split(' ');
					mSprites.Add(new UISpriteData { name = p[0], width = int.Parse(p[1]), height = int.Parse(p[2]) });
				}
			}
		}
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sd in mSprites)
		{
			if (sd.name == name) return sd;
		}
		return null;
	}
}
