/*
 * Shows one day cell in the daily sign-in grid. Create places the cell and calls ShowItem, which
 * fills the icon and text from DailyInfoData.DailyInfos and sets the cell's state against the
 * index of the day reached. Only the claimable cell is returned, and only it gets the callback.
 * After a claim, SetStateGetted disables its collider and click handler, marks it collected and
 * hides its highlight and particle.
 */
using UnityEngine;

public class ItemSignInWidget : AbstractWidget
{
    public UIWidget mPivot;

    public GameObject getObject;
    public GameObject sprite_holder;
    public UISprite sprite;
    public UILabel mDayLabel;
    public UILabel mValueLabel;
    
    public GameObject mParticle;

    public override void Start()
    {
        base.Start();
    }

    public ItemSignInWidget ShowItem(int currentIndex, int index, bool canGetAwards)
    {
        // Cells before index show as collected. The cell equal to index is claimable when
        // canGetAwards is false and collected otherwise. Later cells are left plain.
        DailyInfo data = DailyInfoData.DailyInfos[currentIndex];
        mDayLabel.text = string.Format(i18n.GetString(1), currentIndex + 1);
        sprite.spriteName = data.Icon;
        if (data.Type == GameData.ItemTypeEnum.car.ToString())
        {
            // A car-type reward unlocks car id 6 as soon as the cell is built, whatever the cell's
            // state, and leaves the value label unset.
            PainCarInfo carInfo = PainCarInfoManager.GetCarInfoById(6);
            carInfo.UnlockCarImmediately();
        }
        else
        {
            mValueLabel.text = string.Format(i18n.GetString(2), i18n.GetString(data.SignInWords), data.Amount);
        }

        if (currentIndex < index)
        {
            getObject.SetActive(true);
        }
        else if (currentIndex == index)
        {
            if (!canGetAwards)
            {
                sprite_holder.SetActive(true);
                mParticle = ParticleConstant.ShowEffectPropBG01(gameObject, gameObject.transform.parent, sprite.gameObject, mPivot);
                return this;
            }
            else
            {
                getObject.SetActive(true);
            }
        }
        // Every cell except the claimable one returns null, so Create returns null for them and
        // callers must check for it.
        return null;
    }

    public void SetStateGetted()
    {
        GetComponent<BoxCollider>().enabled = false;
        sprite_holder.SetActive(false);
        UIEventListener.Get(gameObject).onClick = null;
        getObject.SetActive(true);
        // mParticle is assigned only on the claimable path in ShowItem, and this relies on it.
        mParticle.SetActive(false);

    }

    public static ItemSignInWidget Create(GameObject parent, int currentIndex, UIEventListener.VoidDelegate callback, int index, bool canGetAwards)
    {
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/ItemSignIn")) as GameObject;
        item.transform.parent = parent.transform;
        // The first four cells form a row at y 80 starting at x -150. The rest form a row at y -40
        // starting at x -100, so cell 5 sits at x 0.
        if (currentIndex < 4)
        {
            item.transform.localPosition = new Vector3(-150 + 100 * currentIndex, 80, 0);
        }
        else
        {
            item.transform.localPosition = new Vector3(-100 + 100 * (currentIndex - 4), -40, 0);
        }
        item.transform.localScale = parent.transform.localScale;
        item.transform.localEulerAngles = parent.transform.localEulerAngles;

        // Only the claimable item takes the tap that claims the day's reward.
        ItemSignInWidget claimable = item.GetComponent<ItemSignInWidget>().ShowItem(currentIndex, index,canGetAwards);
        if (null != claimable)
        {
            claimable.SetDelegate(callback);
        }
        return claimable;
    }
}
