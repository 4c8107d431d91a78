/*
 * Builds the Help page: Start fills objGrid with 13 ItemQAWidget entries, indices 0 to 12. Start
 * runs once per component, so showing the page again after Hide does not add duplicates. Create
 * instantiates and places the prefab and calls Init, which applies AdaptView.
 */
using UnityEngine;

public class ItemHelpWidget : AbstractWidget
{
	public GameObject objGrid;
	
	private void Awake()
    {
    }
    
    public override void Start()
    {	
        UMengConstant.CheckFirstHelpView();
        
        for (int i = 0; i < 13; i++)
        {
            ItemQAWidget.Create (objGrid, i);
        }
    }
    
    public void Init()
    {
        AdaptView();
    }
    
    public static ItemHelpWidget Create (GameObject objParent)
    {
        GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemHelp"));
        obj.transform.parent = objParent.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = objParent.transform.localScale;
        obj.transform.localEulerAngles = objParent.transform.localEulerAngles;
        
        ItemHelpWidget item = obj.GetComponent<ItemHelpWidget>();
        item.Init();
        return item;
    }
}
