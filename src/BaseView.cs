/*
 * Empty view whose Awake and Start do nothing beyond AbstractView.
 */
using UnityEngine;

public class BaseView : AbstractView
{
    #region MonoBehaviour
    void Awake()
    {
    }

	void Start ()
    {
    }
    #endregion
}
