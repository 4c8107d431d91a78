/*
 * Switches a medal slot between obtained and empty by destroying the other child object rather
 * than hiding it, so the change is one-way.
 */
using UnityEngine;

public class ItemMedalWidget : AbstractWidget
{
    public GameObject mNullObject;
    public GameObject mGettedObject;


    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetStateGetted()
    {
        Destroy(mNullObject);
        mGettedObject.SetActive(true);
    }

    public void SetStateNull()
    {
        Destroy(mGettedObject);
        mNullObject.SetActive(true);
    }
}
