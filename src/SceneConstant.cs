/*
 * Moves between scenes through shared static state. ReplaceScene removes the current controller,
 * records the last and target indices, and builds the target's controller through CreateScene.
 * ReplaceLastScene returns to the recorded last index. ShowCommonScene sets the index and loads
 * CommonScene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 场景常量
/// </summary>
public class SceneConstant : MonoBehaviour {
	
	#region 枚举
	
	public enum SceneEnum
	{
		Car,
		Chapter,
		Level
	}
	#endregion
	
	#region 成员变量
	
	public static int sceneIndex=0;
	
	//保存本场景
	private static int sceneLastVal;
	//保存即将进入的场景
	private static int sceneCurrentVal;
	
	#endregion
	
	#region 友员函数
	static Stack<int> SceneStack = new Stack<int>();
	/// <summary>
	/// 切换场景
	/// </summary>
	/// <param name="controller">Controller.</param>
	/// <param name="sceneLastVal">本场景索引.</param>
	/// <param name="sceneCurrentVal">Scene current value.</param>
	public static void ReplaceScene(AbstractController controller, int? sceneLastVal, int sceneCurrentVal)
	{
			if(null!=controller)
			{
				controller.Remove(true);	
			}
	
			if (sceneLastVal != null)
			{
			    SceneConstant.sceneLastVal = sceneLastVal.Value;
			}
			else
			{
				// With no explicit last scene, the last index is the target minus one, floored at
				// 0. Level (2) gives Chapter (1), and Car (0) gives 0.
				SceneConstant.sceneLastVal = sceneCurrentVal - 1;
				if (SceneConstant.sceneLastVal < 0)
				{
				    SceneConstant.sceneLastVal = 0;
				}
			}
		
			SceneConstant.sceneCurrentVal=sceneCurrentVal;
			
	
			Debug.Log("sceneLastVal : " + sceneLastVal + " , sceneCurrentVal : " + sceneCurrentVal);
	
			CreateScene(sceneCurrentVal);
	}
	
	/// <summary>
	/// 返回上一个场景.
	/// </summary>
	/// <param name="controller">Controller.</param>
	public static void ReplaceLastScene(AbstractController controller)
	{

		ReplaceScene(controller, null, sceneLastVal);

	}
	
	/// <summary>
	/// 检查场景类型
	/// </summary>
	public static void CreateScene(int sceneCurrentVal)
	{	
		// This is null when no object tagged CameraBG exists, and the null is passed on to the
		// Create calls.
		CommonController commonController = CommonController;

		// An index that matches no SceneEnum value creates nothing.
		switch (sceneCurrentVal)
		{
            case (int)SceneConstant.SceneEnum.Chapter:
                ChapterController.Create(commonController);
                break;
            case (int)SceneConstant.SceneEnum.Level:
                LevelController.Create(commonController);
                break;
			case (int)SceneConstant.SceneEnum.Car:
				CarController.Create(commonController);
				break;
		}
		
		sceneIndex=(int)SceneConstant.SceneEnum.Level;

	}
	
	
	/// <summary>
	/// 显示场景
	/// </summary>
	/// <param name="sceneIndex">场景索引</param>
	public static void ShowCommonScene(int sceneIndex)
	{
		SceneConstant.sceneIndex = sceneIndex;
		
		if(sceneIndex == (int)SceneConstant.SceneEnum.Car)
		{
            // Car is 0, so the minus-one rule would give -1; Level is used instead.
            sceneLastVal = (int)SceneConstant.SceneEnum.Level;
		}
		else
		{
			sceneLastVal = sceneIndex - 1;
		}
		
		
		// The static fields survive the load because they belong to the class, not to an object in
		// the scene.
		Application.LoadLevel("CommonScene");
	}
	
	/// <summary>
	/// 获取上一场景
	/// </summary>
	/// <value>The scene last val.</value>
	public static int SceneLastVal
	{
		get
		{
			return sceneLastVal;
		}
	}
	
	/// <summary>
	/// 获取通用场景
	/// </summary>
	/// <value>The common controller.</value>
	public static CommonController CommonController
	{
		get
		{
			GameObject commonSceneRoot = GameObject.FindGameObjectWithTag("CameraBG");
	
			if (null == commonSceneRoot)
			{
				return null;
			}
	
			return commonSceneRoot.GetComponent<CommonController>();
	
		}
	}
	#endregion
}
