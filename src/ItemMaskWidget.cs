/*
 * Puts a texture overlay over its parent. When isMask is false, Update raises the alpha, reverses
 * once it reaches 1, and removes the widget when the alpha falls back to 0. When isMask is true,
 * the alpha stays as Init set it.
 */
using UnityEngine;

public class ItemMaskWidget : AbstractWidget
{
    private UITexture mUITexture;
    private bool mIsMask;
    private int mBreathSpeed = 2;

    /// <summary>
    /// With the starting speed of 2, this gives (1/2)*2 = 1 second, which is the full rise from 0
    /// to 1 and fall back. Once the speed has been negated, the result is negative.
    /// </summary>
    public float mDurationTime
    {
        get
        {
            return (1 / (float)mBreathSpeed) * 2;
        }
    }

    private void Awake()
    {
        mUITexture = GetComponent<UITexture>();
    }

    public override void Start()
    {
    }

    private void Update()
    {
        if (!mIsMask)
        {
            // Alpha changes by mBreathSpeed per second. Reaching 1 flips the sign so the alpha
            // starts to fall, and reaching 0 removes the widget.
            mUITexture.alpha += Time.deltaTime * mBreathSpeed;
            if (mUITexture.alpha >= 1.0f)
            {
                mBreathSpeed = -mBreathSpeed;
            }
            else if (mUITexture.alpha <= 0.0f)
            {
                Remove();
            }
        }
    }

    public ItemMaskWidget Init(float alpha, int? depth, bool isMask)
    {
        mIsMask = isMask;
        mUITexture.alpha = alpha;
        // A null depth keeps the prefab's depth.
        if (null != depth)
        {
            mUITexture.depth = (int)depth;
        }
        return this;
    }

    public static ItemMaskWidget Create(GameObject parent, float alpha, int? depth, bool isMask)
    {
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/ItemMask")) as GameObject;
        item.transform.parent = parent.transform;

        item.transform.localPosition = new Vector3(0,0,0);
        item.transform.localScale = parent.transform.localScale;
        item.transform.localEulerAngles = parent.transform.localEulerAngles;
        return item.GetComponent<ItemMaskWidget>().Init(alpha, depth, isMask);
    }
}
