/*
 * Shows the detail panel for one innate skill: icon, name, level, the point requirements and the
 * current and next level descriptions inside a horizontally dragged list. SetUI builds every
 * widget and must run first; ChangeUI reuses those same widgets for another skill, rebuilding the
 * requirement text and laying out the description area again. Both methods ask InnateManager for
 * the points already spent and tag each "have/need" pair with one colour when it is met and
 * another when it is not. A running height, tolHeight, places the next-level block under the
 * current description and sizes the BoxCollider that lets drags over the text scroll the list.
 */
using UnityEngine;
using AssemblyCSharp;

public class InnateRightPanel : BasePanel {
	private UIAtlasImage tipsItemBG;
	private UIAtlasImage skillIcon;
	private UILabel skillName;
	private UILabel lvTxt;
	private UILabel needPoint;
	private UILabel needInnatePoint;
	private UILabel preInnateTxt;
	
	private BoxCollider colliderDes;
	private UILabel curentDes;
	private UISprite huawenNext;
	private UILabel nextDes;
	private UILabel curLvTitle;

	/// <summary>
	/// Skill currently shown; replaced by both SetUI and ChangeUI before any requirement is read
	/// from it.
	/// </summary>
	private InnateSkillVo _vo;
	/// <summary>
	/// Created only in SetUI; ChangeUI dereferences it and the other widgets directly, so ChangeUI
	/// before SetUI throws.
	/// </summary>
	private DragList levelMsg;
	protected override void OnStart () {
		gameObject.name = "InnateSkillMsg";
	}
	public void SetUI(InnateSkillVo vo)
	{
		_vo = vo;
		
		int usePoint;
		// Returns the class label and, through the out parameter, the points already spent that
		// needPoint is compared against.
		string typeStr = InnateManager.getInstance().GetInnateSkillClass(_vo.id, out usePoint);
		string needPointStr = "";
		// Met once spent points reach the requirement: 5 spent with needPoint 5 gives "5/5" in the
		// met colour, 4 spent gives "4/5" in the other.
		if(usePoint >= _vo.needPoint)
			needPointStr = "[007819]" + usePoint + "/" + _vo.needPoint;
		else
			needPointStr = "[e61e1e]" + usePoint + "/" + _vo.needPoint;
		
		string needTypeStr = InnateManager.getInstance().GetInnatePartByType(_vo.needInnatePoint.InateAtr);
		bool isSoucre = false;
		// isSoucre is filled by ref but not read here; the count is for the window's current
		// innateType and the attribute this skill requires.
		int useTypePoint = InnateManager.getInstance().GetInnateskillUsePoint(SkillInnateWindow.instance.innateType, _vo.needInnatePoint.InateAtr, ref isSoucre);
		string needTyepPointStr = "";
		if(useTypePoint >= _vo.needInnatePoint.totlePoint)
			needTyepPointStr = "[007819]" + useTypePoint + "/" + _vo.needInnatePoint.totlePoint;
		else
			needTyepPointStr = "[e61e1e]" + useTypePoint + "/" + _vo.needInnatePoint.totlePoint;
		
		//前置技能
		string preInnateStr = "";
		// A null preSkill means no prerequisite, so no prerequisite label is created.
		if(_vo.preSkill != null)
		{
			if(_vo.preSkill.currentLv >= _vo.PreInnateNeedLv)
			{
				preInnateStr = "[007819]" + _vo.preSkill.name + " " + _vo.preSkill.currentLv + "/" + _vo.PreInnateNeedLv;
			}else
			{
				preInnateStr = "[e61e1e]" + _vo.preSkill.name + " " + _vo.preSkill.currentLv + "/" + _vo.PreInnateNeedLv;
			}
		}

		tipsItemBG = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("skill","skill_quan"),130,160,90,90);
		tipsItemBG.setDepth(1);
		skillIcon = UICreate.createUIAtlasImage(tipsItemBG.gameObject,vo.url,0,-1,50,50);
		skillIcon.setSize (72,72);
		skillIcon.setDepth(2);

		skillName = UICreate.createLabel(gameObject,"[82460a]" + vo.name,190,180,152,26,24);
		skillName.overflowMethod = UILabel.Overflow.ShrinkContent;
		skillName.effectStyle = UILabel.Effect.None;		
		lvTxt = UICreate.createLabel(gameObject, LanUtil.getValue (284019) + "[3c646e]：[-][007819]" + vo.currentLv + "/" + vo.maxLv,190,140,100,30,20);
		
		needPoint = UICreate.createLabel(gameObject, string.Format (LanUtil.getValue (284013), typeStr) + needPointStr,65,100,100,30,20);
		needPoint.overflowMethod = UILabel.Overflow.ShrinkContent;
		needPoint.SetDimensions (260,20);
		
		needInnatePoint = UICreate.createLabel(gameObject, string.Format (LanUtil.getValue (284014), needTypeStr) + needTyepPointStr,65,75,100,30,20);
		needInnatePoint.overflowMethod = UILabel.Overflow.ShrinkContent;
		needInnatePoint.SetDimensions (260,20);
		if(vo.preSkill != null)
		{
			preInnateTxt = UICreate.createLabel(gameObject, LanUtil.getValue (284015) + "：" + preInnateStr,65,50,100,30,20);
			preInnateTxt.overflowMethod = UILabel.Overflow.ShrinkContent;
			preInnateTxt.SetDimensions(260,20);
		}

		// The list clips to a 290x262 region; its panel depth sits one above the parent window so
		// the clipped content draws over it.
		levelMsg = new DragList(gameObject,new Vector4(140f, -83f, 290f, 262f),DragList.Horizontal,"levelMsg");
		levelMsg.uiPanel.depth = SkillInnateWindow.instance.getParentDepth () + 1;
		levelMsg.setLocation(65, -5,0);
		// Everything that scrolls is parented here; the BoxCollider plus UIDragPanelContents make
		// drags on the text move the list.
		GameObject listContent = UICreate.createGameObject(levelMsg.myDragScrollList.gameObject, 0, 0, 00);
		colliderDes = listContent.AddComponent<BoxCollider>();
		listContent.AddComponent<UIDragPanelContents>();
		int tolHeight = 0;

		UISprite huawenCur = UICreate.createUISprite(listContent, "board2",140f,20f, null,  MyUISettings.atlas4);
		huawenCur.gameObject.name = "huawenCur";
		huawenCur.SetDimensions(216, 50);
		curLvTitle = UICreate.createLabel(huawenCur.gameObject, LanUtil.getValue (284018),-44 ,0,100,30,22);
		curLvTitle.effectStyle = UILabel.Effect.None;
		// 25 is reserved for the current-level title bar.
		tolHeight += 25;
		curLvTitle.color = new Color32 (60, 100, 110, 255);
		curentDes = UICreate.createLabel(listContent, "",0 ,0,100,30,20);
		curentDes.pivot = UIWidget.Pivot.TopLeft;
		// TopLeft pivot with ResizeHeight makes the label grow downward from y -20, so its height
		// after the text is set is what tolHeight adds.
		curentDes.transform.localPosition = new Vector3(0f,-20f,0f);
		curentDes.overflowMethod = UILabel.Overflow.ResizeHeight;
		curentDes.width= 273;
		curentDes.color = new Color32 (60, 100, 110, 255);
		huawenNext = UICreate.createUISprite(listContent, "board2",90f,100f, null,  MyUISettings.atlas4);
		huawenNext.SetDimensions(216, 50);
		huawenNext.gameObject.name = "huawenNext";
		UILabel nextLvTitle = UICreate.createLabel(huawenNext.gameObject, LanUtil.getValue (284017),-44 ,0,100,30,22);
		nextLvTitle.effectStyle = UILabel.Effect.None;
		// A second 25 for the next-level title, so tolHeight is 50 before the branch below.
		tolHeight += 25;
		nextLvTitle.color = new Color32 (60, 100, 110, 255);
		nextDes = UICreate.createLabel(listContent, "",0 ,0,100,30,20);
		nextDes.pivot = UIWidget.Pivot.TopLeft;
		nextDes.overflowMethod = UILabel.Overflow.ResizeHeight;
		nextDes.width= 273;
		nextDes.color = new Color32 (60, 100, 110, 255);

		// Three layouts: at max level only the max value shows and the next block is hidden; above
		// level 0 the current and next values show; at level 0 or lower the max value shows under
		// title 284016 along with the next value.
		if(vo.currentLv >= vo.maxLv)
		{
			curLvTitle.text = "[3c646e]" + LanUtil.getValue (284018);
			// vo.des is a format string whose {0} receives the value for the chosen level.
			curentDes.text = string.Format(vo.des, vo.maxValue);
			tolHeight += curentDes.height;
			huawenNext.gameObject.SetActive(false);
			nextDes.gameObject.SetActive(false);
		}else if(vo.currentLv > 0)
		{
			curLvTitle.text = "[3c646e]" + LanUtil.getValue (284018);
			curentDes.text = string.Format(vo.des, vo.currentValue);
			tolHeight += curentDes.height;
			huawenNext.gameObject.SetActive(true);
			nextDes.gameObject.SetActive(true);
			// Worked example in SetUI: tolHeight 50 plus a 40-high current description gives 90,
			// so the next title sits at y -120 and the next text at -156.
			huawenNext.transform.localPosition = new Vector3(140f,-(tolHeight + 30),0f);
			nextDes.transform.localPosition = new Vector3(0,-(tolHeight+66) ,0f);
			nextDes.text = string.Format(vo.des, vo.nextValue);
			nextDes.MakePixelPerfect();
			// Width is set back to 273 after MakePixelPerfect so the next text wraps the same as
			// the current one.
			nextDes.SetDimensions(273, 100);
			tolHeight += nextDes.height;
		}else {
			curLvTitle.text = LanUtil.getValue(284016);
			curentDes.text = string.Format(vo.des, vo.maxValue);
			tolHeight += curentDes.height;
			huawenNext.gameObject.SetActive(true);
			nextDes.gameObject.SetActive(true);
			huawenNext.transform.localPosition = new Vector3(140f,-(tolHeight + 30),0f);
			nextDes.transform.localPosition = new Vector3(0,-(tolHeight+66) ,0f);
			nextDes.text = string.Format(vo.des, vo.nextValue);
			nextDes.MakePixelPerfect();
			nextDes.SetDimensions(273, 100);
			tolHeight += nextDes.height;
		}

		// The collider covers the whole laid-out height and is centred at -tolHeight/2 because
		// content runs downward from 0; integer division makes 191 give -95.
		colliderDes.size = new Vector2(273 , tolHeight);
		colliderDes.center = new Vector2(140,-tolHeight/2);
	}

	/// <summary>
	/// Refreshes the panel built by SetUI for another skill without recreating widgets, except the
	/// prerequisite label when it is missing.
	/// </summary>
	public void ChangeUI(InnateSkillVo vo)
	{
		_vo = vo;
		// Clip offset and list position are reset so the new skill's text starts scrolled to the
		// top.
		levelMsg.uiPanel.clipOffset = Vector2.zero;
		levelMsg.myDragScrollList.transform.localPosition = Vector3.zero;
		levelMsg.uiPanel.baseClipRegion = new Vector4(140f, -82f, 290f, 262f);
		
		int usePoint;
		string typeStr = InnateManager.getInstance().GetInnateSkillClass(_vo.id, out usePoint);
		string needPointStr = "";
		if(usePoint >= _vo.needPoint)
			needPointStr = "[007819]" + usePoint + "/" + _vo.needPoint;
		else
			needPointStr = "[e61e1e]" + usePoint + "/" + _vo.needPoint;
		
		string needTypeStr = InnateManager.getInstance().GetInnatePartByType(_vo.needInnatePoint.InateAtr);
		bool isSoucre = false;
		int useTypePoint = InnateManager.getInstance().GetInnateskillUsePoint(SkillInnateWindow.instance.innateType, _vo.needInnatePoint.InateAtr, ref isSoucre);
		string needTyepPointStr = "";
		if(useTypePoint >= _vo.needInnatePoint.totlePoint)
			needTyepPointStr = "[007819]" + useTypePoint + "/" + _vo.needInnatePoint.totlePoint;
		else
			needTyepPointStr = "[e61e1e]" + useTypePoint + "/" + _vo.needInnatePoint.totlePoint;

		skillIcon.Url = vo.url;
		
		skillName.text = "[82460a]" + vo.name;
		lvTxt.text = LanUtil.getValue (284019) + "[3c646e]：[-][007819]" + vo.currentLv + "/" + vo.maxLv;
		
		needPoint.text = string.Format (LanUtil.getValue (284013), typeStr) + needPointStr;
		needInnatePoint.text = string.Format (LanUtil.getValue (284014), needTypeStr) + needTyepPointStr;
		
		//前置技能
		string preInnateStr = "";
		if(_vo.preSkill != null)
		{
			if(_vo.preSkill.currentLv >= _vo.PreInnateNeedLv)
			{
				preInnateStr = "[007819]" + _vo.preSkill.name + " " + _vo.preSkill.currentLv + "/" + _vo.PreInnateNeedLv;
			}else
			{
				preInnateStr = "[e61e1e]" + _vo.preSkill.name + " " + _vo.preSkill.currentLv + "/" + _vo.PreInnateNeedLv;
			}
			
			// The label exists only if an earlier skill had a prerequisite, so it is created on
			// first need.
			if(preInnateTxt == null)
			{
				preInnateTxt = UICreate.createLabel(gameObject, LanUtil.getValue (284015) + "：" + preInnateStr,65,50,100,30,20);
				preInnateTxt.overflowMethod = UILabel.Overflow.ShrinkContent;
				preInnateTxt.SetDimensions(260,20);
			}else
			{
				preInnateTxt.gameObject.SetActive (true);
				preInnateTxt.text =  LanUtil.getValue (284015) + "：" + preInnateStr;
			}
		}else
		{
			if(preInnateTxt != null)
			{
				// Hidden rather than destroyed so a later skill with a prerequisite can reuse it.
				preInnateTxt.gameObject.SetActive (false);
			}
		}

		// levelMsg
		int tolHeight = 0;
		// 25 is reserved for the current-level title before the same three-way layout as SetUI.
		tolHeight += 25;

		//currentLv huawen
		if(vo.currentLv >= vo.maxLv)
		{
			curLvTitle.text = "[3c646e]" + LanUtil.getValue (284018);
			curentDes.text = string.Format(vo.des, vo.maxValue);
			tolHeight += curentDes.height;
			if(huawenNext != null)
			{
				huawenNext.gameObject.SetActive(false);
				nextDes.gameObject.SetActive(false);
			}
		}else if(vo.currentLv > 0)
		{
			curLvTitle.text = "[3c646e]" + LanUtil.getValue (284018);
			curentDes.text = string.Format(vo.des, vo.currentValue);
			tolHeight += curentDes.height;
			huawenNext.gameObject.SetActive(true);
			nextDes.gameObject.SetActive(true);
			huawenNext.transform.localPosition = new Vector3(140f,-(tolHeight + 30),0f);
			nextDes.transform.localPosition = new Vector3(0,-(tolHeight+66) ,0f);
			nextDes.text = string.Format(vo.des, vo.nextValue);
			nextDes.MakePixelPerfect();
			nextDes.SetDimensions(273, 100);
			tolHeight += nextDes.height;
		}else {
			curLvTitle.text = LanUtil.getValue(284016);
			curentDes.text = string.Format(vo.des, vo.maxValue);
			tolHeight += curentDes.height;
			huawenNext.gameObject.SetActive(true);
			nextDes.gameObject.SetActive(true);
			huawenNext.transform.localPosition = new Vector3(140f,-(tolHeight + 30),0f);
			nextDes.transform.localPosition = new Vector3(0,-(tolHeight+66) ,0f);
			nextDes.text = string.Format(vo.des, vo.nextValue);
			nextDes.MakePixelPerfect();
			nextDes.SetDimensions(273, 100);
			tolHeight += nextDes.height;
		}
		
		colliderDes.size = new Vector2(273 , tolHeight);
		colliderDes.center = new Vector2(140,-tolHeight/2);
	}
}
