/*
 * A price box for the auction house. Start builds a clickable background and a grey label from the
 * size and position set beforehand. A click opens the shared number input window with setPrice as
 * its confirm handler. setPrice adjusts the chosen value, stores it in number, shows it and then
 * calls confirmCallBack. The text property returns the start message instead of an empty or zero
 * label.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 拍卖行单价输入框
/// 2014年4月19日
/// </summary>
public class Auction_NumTextInput : MonoBehaviour{
	
	public delegate void Complete();//输入完成回调
	
	protected UISlicedSprite inputBg;
	
	public UILabel numTxt;
	/// <summary>
	/// 确认回调
	/// </summary>
	
	public VoidCallback confirmCallBack = null;
	public Complete onComplete;
	/// <summary>
	/// 深度
	/// </summary>
	public int _depth = 2;
	/// <summary>
	/// 输入的数字
	/// </summary>
	public int number;
	
	
	/// <summary>
	/// 输入验证的最大数值
	/// </summary>
	private int max = -1;
	/// <summary>
	/// 输入框的宽高及坐标
	/// </summary>
	private int w, h,x,y;
	private string currentValue;
	
	/// <summary>
	/// 初始提示文本
	/// </summary>
	public static string initMsg;
	
	// Use this for initialization
	void Start () {
		
		// setSize and setLocation must run before this, because the background and label are sized
		// and placed from w, h, x and y.
		createChildren();

	}
	
	
	
	
	
	protected void createChildren () {
		
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		gameObject.transform.localPosition = new Vector3(x,y,0);
		inputBg = NGUITools.AddWidget<UISlicedSprite>(gameObject);
		inputBg.name = "inputBg";
		inputBg.atlas = MyUISettings.atlas;
		inputBg.spriteName = Style.getValue("TextInput","upSkin");
		inputBg.pivot = UIWidget.Pivot.Left;
		inputBg.transform.localScale = new Vector3(w,h,0);
		inputBg.transform.localPosition = new Vector3(0,0,0);
		BoxCollider collider = NGUITools.AddWidgetCollider(inputBg.gameObject);
		UIEventListener clickLis = UIEventListener.Get(inputBg.gameObject);
		clickLis.onClick = numClick;
		inputBg.depth =_depth;
		numTxt = UICreate.createLabel(gameObject,"", 0,  0,  100,  30, 20);
		numTxt.pivot = UIWidget.Pivot.Center;
		numTxt.name = "numTxt";
		numTxt.text = Auction_NumTextInput.initMsg;
		numTxt.effectStyle=UILabel.Effect.None;
		numTxt.fontSize = 20;
		numTxt.color = new Color32(130, 130, 130, 255);
		numTxt.depth = _depth+1;
		// The background pivots on its left edge, so w/2 centres the label over it.
		numTxt.gameObject.transform.localPosition = new Vector3(w/2,0,0);
		// Raised after numTxt exists, so a handler can already set the text.
		if(onComplete != null)onComplete();

	}
	
	/// <summary>
	/// 点击弹出数字输入面板  实现其中的回调方法
	/// </summary>
	public void numClick(GameObject gameObject){
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("numberInput",0,0,null,null));
		// The handler is a static shared by every input, so the box clicked last receives the next
		// confirm.
		NumberInput.confirmHandle = setPrice;
		
	}
	/// <summary>
	/// 设置价格
	/// </summary>
	/// <param name="v">
	/// A <see cref="System.Int32"/>
	/// </param>
	private void setPrice(int v){
		// Zero or less puts the start message back and leaves number unchanged.
		if(v <= 0){
			numTxt.text = Auction_NumTextInput.initMsg;
			return;
		}
		// Example with max 500: 1 becomes 2, 800 becomes 500, and 300 stays 300.
		if(v == 1)v = 2;
		if(max != -1 && v > max)v = max;
		numTxt.text = v.ToString();
		number = v;
		if(confirmCallBack != null)confirmCallBack();
		else if(max != -1 && Convert.ToInt64(numTxt.text) > max){
			numTxt.text = max+"";
		}else{
			numTxt.text = Convert.ToInt64(numTxt.text)+"";
		}
		
	}
	
	/// <summary>
	/// 设置宽高
	/// </summary>
	public void setSize(int w,int h){
		this.w =w;
		this.h = h;
	}
	
	/// <summary>
	/// 设置位置
	/// </summary>
	public void setLocation(int x,int y){
		this.x = x;
		this.y = y;
		gameObject.transform.localPosition = new Vector3(x,y,0);
	}
	
	/// <summary>
	/// 输入最大值
	/// </summary>
	/// <param name="max">
	/// A <see cref="System.Int32"/>
	/// </param>
	public void setMax(int max){
		this.max = max;

	}
	
	
	/// <summary>
	/// 文本
	/// </summary>
	/// <value>
	/// The text.
	/// </value>
	public string text{
		get{
			//返回正确的值
			return numTxt.text == "" || numTxt.text == "0"? Auction_NumTextInput.initMsg
				: numTxt.text;
		}
		
		set{
			// Before createChildren runs numTxt is null, so only currentValue is kept.
			currentValue = value;

			if(numTxt != null){
				numTxt.text = value;
			}
		}
	} 
}
