/*
 * Empty controller whose Awake and Start do nothing beyond AbstractController.
 */
using UnityEngine;

public class BaseController : AbstractController
{
    public BaseController() {}

    void Awake()
    {
   
    }

	void Start ()
    {
	}
}
