/*
 * Shows the result of opening a box that yields Shenhun items and lets the player open the next
 * one from the same screen. The box item, the remaining count and the latest results live in
 * static fields, filled through SetOpenData or ContinueUseBox. ContinueUseBox only raises a flag,
 * and Update applies it on the next frame. OnLaterStart waits until InitSubUI has built the image;
 * SetData then shows the results, writes BoxCount into boxData and re-arms the open button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zlib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System;
using msg;
using AssemblyCSharp;

public class TreasureGodSoulView : BaseTreasureGiveItem<List<Shenhun>>
{
	public static bool isShow;
	//开启箱子
	public static Button btn;
	private PackImage img;
	public static ToolVO boxData;
	private static List<Shenhun> shenHunList;
	private float timer;
	private bool isEnter=false;
	public static int BoxCount;
	private List<ToolVO> shenhunList;
	private static bool isChangeData;
	protected override void InitSubUI(){
		img = UICreate.createGameObject (gameObject,-0,-140,0 ).AddComponent<PackImage> ();
		img.showCountZero = true;
		img.showItemCount = true;
		btn = UICreate.createButton(gameObject,LanUtil.getValue("231112"),0,-225,154,56,28);
        btn.setDepth(2);
        btn.onClick = OpenBox;
        transform.localScale = Vector3.one;
	}

	/// <summary>
	/// The first press clears isEnter, so further presses are ignored until the next SetData arms
	/// it again.
	/// </summary>
	private void OpenBox(GameObject go)
    {
		if(isEnter){
			isEnter = false;
        	DelayOpenBox();
		}
    }
	
	private void DelayOpenBox(){
		if(boxData.counts > 0)
			useBoxOne();
		else
			destroy();
	}
	
	private void useBoxOne()
    {
		// Opens only when spare bag capacity covers one box's contents: 6 spare against 4 per box
		// leaves 2 and proceeds. BoxCount drops before the request is sent, so the next SetData
		// shows the reduced count.
		int remainNum = GodSoulManager.GetInstance().BagOddCount() - boxData.BoxItemCount;
		if(remainNum >= 0){
			BoxCount--;
			msg.UseItem info = new msg.UseItem();
			info.count = 1;
			info.uuid = boxData.uuid;
			AppFacade.getInstance().SendNotification("sUsePackItem", info);
		}else{
			FloatTextControl.addCenterMulti(LanUtil.getValue("105225"));
		}
	}
	
	protected override void OnLaterStart(){
		base.OnLaterStart ();
		isShow = true;
		StartCoroutine(OnBoxOne());
	}
	
	//自己做开箱动画部分(单抽)
	private IEnumerator OnBoxOne()
	{
		// Polls until img exists, because SetData writes to it.
		while (img == null)
			yield return new WaitForSeconds(0.001f);
		EnterUI ();
	}
	
	private void EnterUI(){
		SetData(shenHunList);
	}
	
	public override void SetData (List<Shenhun> data)
    {
        base.SetData(data);
		boxData.counts = BoxCount;
		img.Value = boxData;
		isEnter = true;
		if(boxData.counts <= 0)
			btn.setText(LanUtil.getValue("106040"));
    }
	
	protected override void SetInlyUI(){
        base.SetInlyUI();
		shenhunList = new List<ToolVO>();
		// Results are converted in order, so shenhunList[index] matches the flying item at that
		// index.
		for (int i = 0; i < shenHunList.Count; i++) {
			GodSoulVO info =  GodSoulUtil.GodSoulByS_C(shenHunList[i]);;
			shenhunList.Add(GodSoulUtil.SoulVoWithToolVo(info));
		}
		
		reSetUi ();
		PlayAnimation (shenhunList.Count);
	}
	
	protected override GameObject SetFlyItemData(int index,int count){
		GameObject fy =base.SetFlyItemData(index,count);
		PackImage ToolImageInitScript = fy.AddComponent<PackImage>();
		ToolImageInitScript.Value = shenhunList[index];
		ToolImageInitScript.setPackImageDepth(3);
		ToolImageInitScript.cellType = PackConfig.cellClickType.NONE;
		ToolImageInitScript.onClick = openDetail;
		listGo.Add(fy);
		return fy;
	}
	
	private void openDetail(GameObject go){
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,go.GetComponent<PackImage>().Value as ToolVO);
	}

	public override void SetOpenData (object data)
    {
        if (data != null)
        {
			shenHunList = data as List<Shenhun>;
        }
    }
	
	 public override void destroy ()
    {
		isShow = false;
        base.destroy ();
    }

	void Update(){
		if(isChangeData){
			SetData(shenHunList);
			isChangeData = false;
		}
	}

	internal static void ContinueUseBox(object body){
		shenHunList = body as List<msg.Shenhun>;
		isChangeData = true;
	}
}
