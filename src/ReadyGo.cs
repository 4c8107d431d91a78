/*
 * Shows the start countdown as a sprite. ShowNum picks the image for 3, 2, 1 or go (index 0) and,
 * when the number changes, starts a short zoom in unscaled time that Update plays. Hide
 * deactivates the sprite, and the next ShowNum treats any nonzero number as new.
 */
using UnityEngine;

public class ReadyGo : MonoBehaviour
{
	public UISprite sprite;

	private static readonly string[] NUM = { "ico_light_go", "ico_light_1", "ico_light_2", "ico_light_3" };

	// Update is called once per frame
	void Update()
	{
		if (mIsScaling)
		{
			float diff = Time.realtimeSinceStartup - mScalingStartTime;

            if (diff < 0.3f)
            {
                // (1 - diff)^2 * 2 falls from 2 at diff 0 to about 0.98 at 0.3 s, where the zoom
                // stops. z comes from mScalingValue and stays 1.
                mScalingValue.x = mScalingValue.y = (1f - diff)*(1f - diff)*2f;
                
                sprite.cachedTransform.localScale = mScalingValue;
            }
            else
            {
                mIsScaling = false;
            }

			
		}
	}
    
    bool mIsScaling = false;
    float mScalingStartTime;
    int mPrevNum = 0;
    Vector3 mScalingValue = Vector3.one;
    
    public void ShowNum(int num)
    {
        if (!sprite.cachedGameObject.activeSelf)
        {
            sprite.cachedGameObject.SetActive(true);
            // After reactivation mPrevNum is 0, so showing 0 at once changes neither the sprite
            // nor its scale.
            mPrevNum = 0;
        }
        
        if (mPrevNum != num)
        {
            mIsScaling = true;
            mScalingStartTime = Time.realtimeSinceStartup;
            sprite.cachedTransform.localScale = new Vector3(2f, 2f, 2f);
			// num must be 0..3, or the lookup throws.
			sprite.spriteName = NUM [num];
            
            mPrevNum = num;
        }
    }
    public void Hide()
    {
        sprite.cachedGameObject.SetActive(false);
    }
}
