/*
 * Shows fayin gained from opening boxes and lets the player open more, choosing how many at once.
 * Static fields hold the box item, BoxCount, the latest result and a change flag. SetOpenData or
 * ContinueUseBox fill them, and Update applies a pending result on the next frame. Two limits cap
 * the quantity field: spare fayin bag capacity divided by box contents, and BoxCount. useBoxOne
 * checks the capacity limit again before sending the use request, and after a batch open,
 * identical results merge into one icon with a count label.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zlib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using msg;
using AssemblyCSharp;

public class TreasureGiveOpenBox : BaseTreasureGiveItem<FayinCJ>
{
	public static bool isShow;
	//开启箱子
	public static Button btn;
	private PackImage img;
	//点击自动扣除的数量
	private NumTextInput numInput;
	public static TreasureGiveOpenBox instance;
	//开启箱子所需要的id需要知道
	public static ToolVO boxData;
	public static long BoxCount;
	//抽奖法印列表:
	private List<FayinConfVO> faYinList;
	public static msg.FayinCJ flashData;
	private bool isEnter=false;
	private static bool isChangeData;
	//判断是不是连抽例如 连抽10个还是1个
	private bool batchUse;
	//是否跳过        true:(单抽)              false（连抽）
	private bool isJump=true;
	//连续翻牌合并相同的牌(递减count)
	private List<FayinConfVO> batch_Go = new List<FayinConfVO>();
	/// <summary>
	/// Registers the static instance and builds the quantity row; the minus, plus and max buttons
	/// all route to OnNumBtnClick, which tells them apart by object name.
	/// </summary>
	protected override void InitSubUI(){
        instance = this;
        SetUIPosition(0, 110);
        CustomInlayButton numBtn_1 = UICreate.createCustomInlayButton(gameObject, "add", "btnsmall_add", "btnsmall_add", "",70, -189,OnNumBtnClick,"MyUISettings",false);
		numBtn_1.setSize(44,42);
        numBtn_1.setDepth(2);
        numInput = UICreate.CreateNumTextInput(gameObject, "numInput", 80, 42, -40, -190, clampInputValue,false);
        numInput.text = 1;
        numInput._depth = 2;
        numInput.setMax(999);
        CustomInlayButton numBtn_2 = UICreate.createCustomInlayButton(gameObject, "reduce", "btnsmall_sub", "btnsmall_sub", "",-70, -189,OnNumBtnClick,"MyUISettings",false);
		numBtn_2.setSize(44,42);
        numBtn_2.setDepth(2);
        CustomInlayButton batchAddbtn = UICreate.createCustomInlayButton(gameObject, "batchAdd", "btn_max", "btn_max","" ,140, -189, OnNumBtnClick,"MyUISettings",false);
		batchAddbtn.setSize(74,42);
        batchAddbtn.setDepth(2);

		img = UICreate.createGameObject(gameObject,-0,-120,0).AddComponent<PackImage> ();
		img.showItemCount = true;
		img.showCountZero = true;
		img.Value = boxData;
		
		btn = UICreate.createButton(gameObject,LanUtil.getValue("231112"),0,-250,154,56,28);
        btn.setDepth(2);
        btn.onClick = OpenBox;
        transform.localScale = Vector3.one;
	}
   
    /// <summary>
    /// 限制输入数量
    /// </summary>
    private void clampInputValue()
    {
        // Integer division follows: 12 spare slots with 5 per box allows 2 boxes, and BoxCount may
        // cap that further.
        long maxSize = FayinManager.GetInstance().bagData.maxSize - FayinManager.GetInstance().bagData.GetFayinCount();
        //最多可开启数量
        long maxCanOpen = maxSize / boxData.BoxItemCount;

        if (maxCanOpen > BoxCount) maxCanOpen = BoxCount;

        numInput.text = (int) Mathf.Clamp(numInput.text, 1, maxCanOpen);
    }
   
    /// <summary>
    /// 数量变化按钮回调
    /// </summary>
    /// <param name="go"></param>
    private void OnNumBtnClick(GameObject go)
    {
        // A short scale bounce gives press feedback.
        iTween.ScaleFrom(go, Vector3.one * 0.95f, 0.5f);
        switch (go.name)
        {
            case "add":
                // The increment is applied first and undone if the contents would overflow. With
                // 12 spare slots and 5 per box, going from 2 to 3 needs 15, so the value returns
                // to 2 and the message shows 2.
                numInput.text = numInput.text +1;
                long remainNum = FayinManager.GetInstance().bagData.maxSize - FayinManager.GetInstance().bagData.GetFayinCount();
                remainNum -=  boxData.BoxItemCount * numInput.text;
                if (remainNum < 0) { numInput.text = numInput.text - 1;
                    FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("231115"), numInput.text));
                }
                else
                    numInput.text = (int)Mathf.Clamp(numInput.text, 1, BoxCount);
                break;
            case "reduce":
                if (numInput.text > 1) numInput.text = numInput.text - 1;
                break;
            case "batchAdd":
                long remainNum2 = FayinManager.GetInstance().bagData.maxSize - FayinManager.GetInstance().bagData.GetFayinCount();
                //最多可开启数量
                long maxCanOpen = remainNum2 / boxData.BoxItemCount;

                if (maxCanOpen > BoxCount) maxCanOpen = BoxCount;

                // Jumps straight to the computed limit without the plus button's per-step message.
                numInput.text = maxCanOpen;
                break;
        }
    }
	protected override void OnLaterStart(){
		isShow = true;
		StartCoroutine(OnBoxOne());
	}
	
	//自己做开箱动画部分(单抽)
	private IEnumerator OnBoxOne()
	{
		while (img == null)
			yield return new WaitForSeconds(0.001f);
		EnterUI ();
	}
	private void EnterUI(){
		SetData(flashData);
	}
	public override void SetData (FayinCJ data)
    {
        base.SetData(data);
		isEnter = true;
		if(BoxCount <= 0)
			btn.setText(LanUtil.getValue("106040"));
    }
	
	protected override void SetInlyUI(){
        base.SetInlyUI();
		faYinList = new System.Collections.Generic.List<FayinConfVO>();
		for (int i = 0; i < itemList.fayins.Count; i++) {
			FayinConfVO info = FayinManager.GetInstance().SerVerToConfigVO(itemList.fayins[i]);
			faYinList.Add(info);
		}
		reSetUi();
		int length = faYinList.Count;
		// Merging applies only after the player has pressed open (isJump false) and asked for more
		// than one box; the first view from SetOpenData lists every item. Matching is by id, and
		// each repeat adds to the count of the first VO with that id, so ids A, B, A, A give two
		// entries, with A's count raised by two.
		if (!isJump && batchUse)
		{
			batch_Go.Clear();
			isbatch = true;
			for(int i=0;i<faYinList.Count;i++){
				bool isExist = false;
				for(int j = 0; j < batch_Go.Count; j ++){
					if(batch_Go[j].id == faYinList[i].id){
						batch_Go[j].count++;
						isExist = true;
						break;
					}
				}
				if(!isExist){
					batch_Go.Add(faYinList[i]);
				}
			}
			// The animation then plays one slot per distinct id instead of one per result.
			length = batch_Go.Count;
		}
		else
		{
			isbatch = false;
		}
		PlayAnimation (length);
	}
	
	protected override GameObject SetFlyItemData(int i,int count){
		GameObject fy=base.SetFlyItemData(i,count);
		ToolImage ToolImageInitScript = fy.AddComponent<ToolImage>();
		ToolImageInitScript.showItemCount = false;
		
		FayinConfVO info = faYinList[i];
		// In merged mode the index addresses batch_Go, since PlayAnimation was given its length,
		// and a count label is added under the icon.
		if (!isJump && batchUse)
		{
			if (batch_Go.Count > 0)
			{
				info = batch_Go[i];
				UILabel nameLab = UICreate.createLabel(fy.gameObject, "[FFFF00]X" + batch_Go[i].count, -15, -65, 100, 30, 20);
				nameLab.depth = 2;
			}
		}
		ToolImageInitScript.Value = FayinShowData.ReturnFashTool(info, 1);
		ToolImageInitScript.setPackImageDepth(3);
		ToolImageInitScript.cellType = PackConfig.cellClickType.NONE;
		ToolImageInitScript.onClick = openDetail;
		listGo.Add(fy);
		// After the last flying item, the quantity resets to 1, or to 0 when no boxes remain.
		if(i >= count -1){
			numInput.text = BoxCount<1?0:1;
		}
		return fy;
	}

	private void openDetail(GameObject go){
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,go.GetComponent<ToolImage>().Value as ToolVO);
	}

	public override void SetOpenData (object data)
    {
        if (data != null)
        {
			flashData = data as msg.FayinCJ;
        }
    }

	public void Update ()
    {
        if (isChangeData)
        {
            SetData(flashData);
            isChangeData = false;
        }
    }

    public static void ContinueUseBox(object data)
    {
		flashData = data as msg.FayinCJ;
        isChangeData = true;
    }

    /// <summary>
    /// Re-reads the count from boxData; a negative argument forces it to zero, and other values are
    /// not used. The button label switches to its closing text when nothing is left.
    /// </summary>
    public void UpdateItemCount(int count = 0)
    {
		if (count < 0) {
			boxData.counts = 0;
		}
		img.Value = boxData;
		BoxCount = boxData.counts;
        numInput.text = BoxCount<1?0:1;
		if(BoxCount <= 0)
			btn.setText(LanUtil.getValue("106040"));
		else
			btn.setText(LanUtil.getValue("231112"));
    }

    /// <summary>
    /// 连续领取
    /// </summary>
    /// <param name="go"></param>
    private void OpenBox(GameObject go)
    {
		// Set before the isEnter check, so results that arrive after any press are shown merged
		// when batchUse is set.
		isJump = false;
		if(!isEnter){
			return;
		}
		if(BoxCount>0)
			useBoxOne();
		else
			destroy();
    }

    private void useBoxOne()
    {
        // The first check requires room for one box, or the no-space message appears. The second
        // covers the rest: 12 spare, 5 per box and 3 requested leave 7 after one box, then 7 - 10
        // = -3, so the count message is shown and no request is sent.
        long remainShowNum = FayinManager.GetInstance().bagData.maxSize - FayinManager.GetInstance().bagData.GetFayinCount();
        remainShowNum -= boxData.BoxItemCount;
        if (remainShowNum >= 0)
        {
            remainShowNum -= boxData.BoxItemCount * (numInput.text - 1);
            if (remainShowNum >= 0)
            {
                msg.UseItem info = new msg.UseItem();
                info.count = ( int)numInput.text;
                info.uuid = boxData.uuid;
                // batchUse tells the next SetInlyUI whether to merge duplicate results.
                if (info.count > 1)
                {
                    batchUse = true;
                }
                else
                {
                    batchUse = false;
                }
                AppFacade.getInstance().SendNotification("sUsePackItem", info);
            }
            else
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("231116"), numInput.text));
        }
        else
            FloatTextControl.addCenterMulti(LanUtil.getValue("231111"));
    }

	public override void destroy ()
	{
		// Static state is cleared so a later opening does not reuse this box or a pending result.
		boxData = null;
		isShow = false;
		isChangeData = false;
        instance = null;
		base.destroy();
	}
}
