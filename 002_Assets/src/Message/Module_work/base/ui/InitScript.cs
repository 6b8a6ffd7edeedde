/*
 * Draws an on-screen counter and a restart button. After a game over, the button resets
 * Globle.lastNum to 3, reactivates the collected sprite objects, hides child labels and the plane,
 * and clears the game-over flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitScript : MonoBehaviour
{
	public GameObject plane;
	List<GameObject> arrNum = new List<GameObject>(); 
	/* 初始化  */
	void  Start ()
	{
		// Without the include-inactive flag only active sprites are returned, so arrNum holds only
		// the sprites named "1" that were active at Start.
		UISlicedSprite[] arr = gameObject.GetComponentsInChildren<UISlicedSprite>();
		string str = "1";
		foreach( UISlicedSprite item in arr)
		{
			if ( item.spriteName == str)
			{
				arrNum.Add(item.gameObject);
			}	
		}
	}
	
	/* 绘制界面 */
	void OnGUI()
	{
		GUI.Label(new Rect(0,0,200,50),LanUtil.getValue(1074012)+Globle.lastNum+LanUtil.getValue(1074013));
		if (GUI.Button(new Rect(200,0,200,50),LanUtil.getValue(1074014)))
		{
			if( Globle.gameOver)
			{
				Globle.lastNum = 3;
				foreach( GameObject item in arrNum)
				{
					item.SetActiveRecursively(true);
					item.GetComponent<RoundGame>().isClick = false;
				}
				//移除之前的文本
				UILabel[] items = gameObject.GetComponentsInChildren<UILabel>();
				foreach ( UILabel item in items)
				{
					item.gameObject.SetActiveRecursively(false);
				}
				//隐藏弹出背景
				plane.SetActiveRecursively(false);
				Globle.gameOver = false;
			}
		}
	}
	
	
	
	
	void Update()
	{
	
	}
}
