/*
 * Rescales this object's local position once at start by the horizontal and vertical screen
 * ratios, leaving z unchanged.
 */
using UnityEngine;

public class AdapterAloneScript : MonoBehaviour 
{
    void Start () 
	{
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(pos.x * Constant.hpScreenRatio,pos.y * Constant.vpScreenRatio ,pos.z);
	}
	
    void Update()
    {
	}
}
