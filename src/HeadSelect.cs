/*
 * Stores the toggled-on head icon's sprite name as GameSettings.HeroHead; switching a toggle off
 * changes nothing.
 */
using UnityEngine;

public class HeadSelect : MonoBehaviour
{

    public GameObject itemIcon;
    
    public void OnChange()
    {
        if (itemIcon.GetComponent<UIToggle>().value)
        {
            string spriteName = itemIcon.GetComponentInChildren<UISprite>().spriteName;
            GameSettings.HeroHead = spriteName;
        }
    }
}
