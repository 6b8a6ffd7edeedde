/*
 * Shows short yellow floating messages on the top camera that fade in, rise to a stacked slot and
 * fade out. show displays a message at once when nothing is on screen; otherwise it queues it, and
 * a timer releases one queued message every ADD_DELAY ticks. Each panel's remaining lifetime is
 * kept in dic. onMove runs on a 2-tick timer while any panel exists, moving, fading and removing
 * panels, and it stops its own timer when the list empties.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class OperateAlert  {  

	private static OperateAlert instance;

	private int startY ;
	private int endY = 0;
	private int space = 60;

	private float flySpeed = 0.05f;  //飞行速度
	private int DELAY = 30;  //子tips存在时间
	
	
	private int MAX_TXT = 3; //tips 最大个数
	
	private int ADD_DELAY = 10;  //延时添加时间

	List<UIPanel> txts=new List<UIPanel>(); //显示飞行文字

	private Dictionary<UIPanel,float> dic = new Dictionary<UIPanel, float>();
	private bool _running ;
	private List<string> msgQueen = new List<string>();
	
	public OperateAlert()
	{
		// Falls back to half the screen height when the top-left anchor is missing; startY sits
		// 555 below that y and endY 50 above startY.
		Vector3 pos = (MainPanel.topLeft == null)?new Vector3(0,Screen.height/2,0):MainPanel.topLeft.transform.localPosition;
		startY = (int)pos.y-555;
		endY = startY+50;
	}
	
	public void show(string message)
	{
		if(string.IsNullOrEmpty(message))return;
		if(this.txts.Count == 0)
			ShowMessage(message);
		else
		{
			// The timer is added only when the queue was empty, so a single timer drains it;
			// OnTimerAddMsg removes it once the queue is empty.
			if(msgQueen.Count == 0)
				FrameTimerManager.getInstance().add(ADD_DELAY,0,OnTimerAddMsg);
			msgQueen.Add(message);
		}
	}
	
	private void ShowMessage(string message)
	{
		//显示飞行文字
		GameObject gmc = DataUtils.getAnchorUIGo ;

		UIPanel panel = NGUITools.AddChild<UIPanel>(DataUtils.TopCamera);
		panel.name = "OperateAlert";
		panel.transform.localPosition = new Vector3(0,this.startY,-3000);
		panel.transform.localScale = Vector3.one;
		panel.depth = 600;
		panel.alpha = 0;
		CreateOperateAlert(panel.gameObject,message,false);
		
		this.dic[panel] = DELAY;
		// The newest panel goes to index 0, so older panels move to higher indexes and settle at
		// endY + i*space; with space 60, index 2 rests at endY+120.
		this.txts.Insert(0, panel);

		if (!this._running)
		{
			FrameTimerManager.getInstance().add(2,0,onMove);
			_running = true;
		}
	}
	
	/// <summary>
	/// The label spans the full screen width and is centred. Its text is wrapped in an NGUI colour
	/// tag, and with isNeedBg a sprite 120 wider and 24 taller is placed behind it at a lower
	/// depth. ShowMessage passes false.
	/// </summary>
	public static UILabel  CreateOperateAlert(GameObject parent, string txtContent,bool isNeedBg = true)
	{

		UILabel label = UICreate.createLabel(parent,"label",0,0,100,30,20);
		label.effectDistance = FontConfig.stroke_0;
		label.width = Screen.width;
		label.pivot = UIWidget.Pivot.Center;
		label.text = string.Format("[ffee02]{0}[-]",txtContent);
		label.fontSize = 25;
		label.effectStyle = UILabel.Effect.Shadow;
		label.effectDistance = new Vector2(1.6f,1.5f);
		label.transform.localPosition = Vector3.zero;
		label.depth = 2;
		
		if(isNeedBg){
			UISprite sprite = UICreate.createUISprite(parent,"piao_bg",0,0);
			sprite.pivot = UIWidget.Pivot.Center;
			sprite.name = "txtBG";
			sprite.SetDimensions(label.width + 120,label.height + 24);
			sprite.depth = 1;
		}
		
		return label;
	}
	
	private void OnTimerAddMsg()
	{
		string msg = msgQueen[0];
		msgQueen.RemoveAt(0);
		ShowMessage(msg);
		if(msgQueen.Count == 0)
		{
			FrameTimerManager.getInstance().remove(OnTimerAddMsg);
		}
	}
	
	void onMove()
	{
		for (int i=0; i < txts.Count; i++)
		{
			UIPanel panel = txts[i];
			if (panel == null) {
				txts.RemoveAt(i);
				continue;
			}
			Transform tf = panel.transform;
			if (tf.localPosition.y < endY+i*space)
			{
				tf.Translate (panel.transform.up * flySpeed);
			
				if (tf.localPosition.y >= endY+i*space) {
					txts [i].transform.localPosition = new Vector3 (0,endY+i*space,-900);
				}
			}

			if (panel.alpha < 1) panel.alpha+=0.2f;

			float value = dic[panel];
			// Starting from DELAY 30, value falls by one each tick; once it is under 10, alpha is
			// overwritten with value*0.1 (value 5 gives 0.5), which replaces the fade-in with a
			// linear fade-out.
			value--;
			if(value < 10)
			{
				panel.alpha = value * 0.1f;
			}

			// Panels at index 3 or higher lose 0.5 alpha per tick, so messages beyond MAX_TXT
			// vanish within a couple of ticks.
			if(i >= MAX_TXT)
			{
				panel.alpha -= 0.5f;
			}
			dic[panel] = value;

			if (value <= 0 || panel.alpha <= 0)
			{
				Object.Destroy(panel.gameObject);
				dic.Remove(panel);
				txts.RemoveAt(i);
				// Steps back because the next panel has shifted into index i and would otherwise
				// be skipped.
				i--;
				if(txts.Count == 0)
				{
					FrameTimerManager.getInstance().remove(onMove);
					_running = false;
				}
			}
		}
	}

	public static OperateAlert getInstance()
	{
		if (instance==null)
		{
			instance = new OperateAlert ();
		}

		return instance;
	}

}
