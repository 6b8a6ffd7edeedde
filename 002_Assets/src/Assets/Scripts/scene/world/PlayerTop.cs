/*
 * Builds and lays out the NGUI overhead display (name row, title, faction, partner, rank, grade,
 * server, offline and task markers) for the scene entity whose id is stored in roleId. UpdateData
 * looks the entity up, gathers values by its runtime type, and passes each one to a setter. Most
 * setters cache the last value and return early when it is unchanged. They create their widget
 * lazily on the first non-empty value, then only toggle it active or inactive and raise one of
 * three dirty flags. LateUpdate consumes those flags once per frame: it restacks rows vertically,
 * lays out the name row horizontally and places the rank and grade pair.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 玩家头顶信息
/// </summary>
public class PlayerTop : MonoBehaviour
{
	/// <summary>
	/// Id of the entity shown; UpdateData resolves it through ThingUtil each time it runs.
	/// </summary>
	private long _roleId=0;

	private UILabel labNickName;
	private UISprite TitleMark;
	private ThingAngerIcon angerIcon;
	private UILabel labFactionName;
	private UILabel labMarryName;
	private UILabel labServerName;
	private UILabel offlineLabel;
	private UISprite designationImage;
	private GameObject goPKArenaRank;
	private GameObject goChangeNum;
	private UISprite sprHeadIcon;
	/// <summary>
	/// The int, string and bool fields from here down cache the last value each setter applied, so
	/// a repeated value skips all widget work.
	/// </summary>
	private int rank;
	private int designation;
	private int anger;
	private int jingjienum;
	private int titleid;
	private string serverName;
	private bool isOffline;
	private bool isRolePlayer;
	private int headIcon;
	/// <summary>
	/// Container for the horizontal name row (anger or change number, title, nickname, VIP);
	/// created by InitNameTable.
	/// </summary>
	private GameObject tabName;
	private UITableCenter tabRank;
	private UISprite spPkArenaRankP;
	private UISprite spPkArenaRankZ;
	private UISprite spChange;
	private UISprite spVip;
	
	/// <summary>
	/// 角色ID
	/// </summary>
	public long roleId
	{
		get { return _roleId; }
		// Storing a new id refreshes nothing; a caller must call UpdateData afterwards to rebuild
		// the display.
		set
		{
			if (value == _roleId)
				return;
			
			_roleId = value;
		}
	}
	
	public void Awake()
	{
		gameObject.name = "PlayerTop";
	}
	
	public void Start()
	{
		// Adds a UIWidget to this object itself, so the labels and sprites created under it have a
		// widget parent.
		this.gameObject.AddComponent<UIWidget>();
	}
	
	/// <summary>
	/// Raised when a vertically stacked row appears or disappears; LateUpdate then runs UpdatePos.
	/// </summary>
	private bool isChange = false;
	/// <summary>
	/// Raised when something in the name row changes size or visibility; LateUpdate then runs
	/// RepositionTabName.
	/// </summary>
	private bool isChangeName = false;
	/// <summary>
	/// Whether the nickname label uses a white-to-colour gradient; kept so changeTitleColor can
	/// skip repeats.
	/// </summary>
	private bool ShowOtherColor = false;
	/// <summary>
	/// Raised by SetRank and SetJingjieName; LateUpdate then runs RepositionPKJJName.
	/// </summary>
	private bool isChangepkJJ=false;
	private int kind = AnKind.PLAYER;
	/// <summary>
	/// Hex colour without a leading '#', embedded as an NGUI colour tag in the nickname text.
	/// </summary>
	private string nickNameColor = "ffffff";
	
	/// <summary>
	/// 更新数据
	/// </summary>
	public void UpdateData()
	{
		ThingPlayer pl = ThingUtil.getThingById(roleId);
		// An id with no live entity hides the whole display and leaves every widget and cached
		// value as it was.
		if (pl == null) {
			gameObject.SetActive(false);
			return;
		}

		// A health bar handed out by GetPickBar lasts only until the next refresh.
		if (sprPickBar != null) {
			Destroy (sprPickBar.gameObject);
			sprPickBar = null;
		}
		
		ThingData data = pl.data;
		kind = data.kind;

        // Defaults of zero and empty make each setter hide its widget for entity kinds that lack
        // that data.
        int jingjie = 0;
        string factionName = "";
        string nickName = "";
        string marryName = "";
        string serverName = "";
        int colorId = 0;
        int changeNum = 0;
        int designation = 0;
        int anger = 0;
        int titleId = 0;
        int pkArenaRank = 0;
        bool offline = false;
        int vipNum = 0;


		
		nickName = data.nickname;
		
		if (pl is AnimalPlayer) {
			AnimalPlayer anpl = pl as AnimalPlayer;
			AnData anData = anpl.anData;
			colorId = anData.colorId;
			anger = anData.anger;
		}
		if (pl is UserPlayer) {
			UserPlayer up = pl as UserPlayer;
			// isRolePlayer must be set before SetNickNameColor and SetNickName below, because both
			// read it.
			isRolePlayer = true;
			
			UsData usData = up.usData;
			titleId = usData.titleid;
			factionName = usData.factionVo.ToString();
			designation = usData.designation;
			changeNum = usData.occStep;
			pkArenaRank = usData.pkArenaRank;
			offline =usData.offline ;
            marryName = usData.companionName;
            vipNum = usData.vipnum;
            jingjie = usData.jingjienum;
            serverName = usData.serverVO.ToString();
        }
        else {
			isRolePlayer = false;
		}
		
		// Monster names are hidden; this runs before SetNickName so a newly built label starts
		// with the right enabled state.
		SetNickNameEnabled(data.kind != AnKind.MONSTER);
		// END maps to no effect in SetTaskState, so each refresh hides any task marker.
		SetTaskState(TaskState.END);
		
		// The colour is stored before SetNickName so that a label built or retexted there embeds
		// it.
		SetNickNameColor(data, colorId);
		// SetNickName creates tabName through InitNameTable; SetAnger, SetChangeNum and SetVipNum
		// add children to tabName without creating it, so this call has to come first.
		SetNickName(nickName);
		SetAnger(anger);
		SetTitle(titleId);
		SetFactionName(factionName);
		SetDesignation(designation);
		SetChangeNum(changeNum);
		SetRank(pkArenaRank);
		SetOffline(offline);
		SetMarryName(marryName);
		SetServerName(serverName);
		SetVipNum(vipNum);
        SetJingjieName(jingjie);
	}
	
	/// <summary>
	/// Picks the name colour by priority: a positive colorId indexes ToolUtil.nameColor; otherwise
	/// role players get cyan, NPCs orange with gradient, entities whose cid text starts with "505"
	/// (e.g. "505123") green with gradient, and all others white.
	/// </summary>
	public void SetNickNameColor(ThingData data, int colorId = 0)
	{
		if (colorId > 0) {
			changeTitleColor(ToolUtil.nameColor[colorId], false);
		} else {
			if (isRolePlayer) {
				changeTitleColor("00d8ff", false);
			} else {
				if (data.kind == AnKind.NPC) {
					changeTitleColor("fa9900", true);
				} else {
					if (data.cid != null && (data.cid + "").Substring(0, 3) == "505") {
						changeTitleColor("00ff0c", true);
					} else {
						changeTitleColor("ffffff", false);
					}
				}
			}
		}
	} 
	
	/// <summary>
	/// Stores the colour even while no label exists, so SetNickName can apply it at creation; with
	/// a gradient the label fades from white at the top to the given colour at the bottom.
	/// </summary>
	public void changeTitleColor(string color, bool ShowOtherColor = true)
	{
		if (nickNameColor == color && ShowOtherColor == this.ShowOtherColor)
			return;

		this.ShowOtherColor = ShowOtherColor;
		
		nickNameColor = color;
		if (labNickName == null)
			return;
		
		labNickName.applyGradient = ShowOtherColor;
		if (ShowOtherColor) {
			labNickName.gradientTop = Color.white;
			labNickName.gradientBottom = LabelColorUtil.GetColor(color);
		} 
	}
	
	public void SetDesignation(int designation)
	{
		// When isShowDesignation is false every value is treated as 0, which hides the sprite.
		designation = isShowDesignation ? designation : 0;
		
		if (this.designation == designation)
			return;
		this.designation = designation;
		
		// The sprite is created only for a non-zero designation, at a fixed 210 by 50 size;
		// isChange lets UpdatePos place it above the name row.
		if (designationImage == null) {
			if (designation == 0)
				return;
			designationImage = NGUITools.AddWidget<UISprite> (gameObject);
			designationImage.name = "DesignationImage";
			designationImage.depth = 1;
			designationImage.atlas = MyUISettings.atlas4;
			designationImage.transform.parent = gameObject.transform;
			designationImage.spriteName = PlayerdesignationManager.GetInstance ().GetDesignationimageid (designation);
			designationImage.transform.localPosition = new Vector3 (0, 0, 46);
			designationImage.transform.localEulerAngles = Vector3.zero;
			
			designationImage.SetDimensions (210, 50);
			isChange = true;
		}
		else {
			if (designationImage.gameObject.activeSelf) {
				if (designation == 0) {
					designationImage.gameObject.SetActive(false);
					isChange = true;
				} else {
					designationImage.spriteName = PlayerdesignationManager.GetInstance ().GetDesignationimageid (designation);
				}
			} else {
				if (designation != 0) {
					designationImage.spriteName = PlayerdesignationManager.GetInstance ().GetDesignationimageid (designation);
					designationImage.gameObject.SetActive(true);
					isChange = true;
				} 
			} 
		}
	}
	
	/// <summary>
	/// 显示挂机状态.
	/// </summary>
	public void SetOffline(bool isOffline)
	{
		// The label is created on the first transition to offline, in green, with its text taken
		// from the language table.
		if (this.isOffline == isOffline)
			return;
		this.isOffline = isOffline;
		
		if (offlineLabel == null) {
			if (!isOffline)
				return;
			offlineLabel = UICreate.createLabel(gameObject,"",0,0,100,30,20);
			offlineLabel.pivot = UIWidget.Pivot.Center;
			offlineLabel.color = new Color32(41,255,0,255);
			offlineLabel.name = "offlineLabel";
			offlineLabel.transform.localPosition = new Vector3(0,-22,0);
			offlineLabel.text = LanUtil.getValue(114021);
		}
		else {
			if (offlineLabel.gameObject.activeSelf) {
				if (!isOffline) {
					offlineLabel.gameObject.SetActive(false);
					isChange = true;
				}
			}
			else {
				if (isOffline) {
					offlineLabel.gameObject.SetActive(true);
					isChange = true;
				}
			}
		} 
	}
	
	/// <summary>
	/// 设置服务器名字.
	/// </summary>
	public void SetServerName(string serverName)
	{
		// The server name is kept only inside the three instance types checked here; anywhere else
		// it is blanked, which hides the label.
		if (!FuBenUtil.isSpanLingShou() && !FuBenUtil.isSkyStair() && !FuBenUtil.isSpanvade()) 
            serverName = "";
		if (this.serverName == serverName)
			return;
		this.serverName = serverName;
		
		if (string.IsNullOrEmpty(serverName)) {
			if (labServerName == null)
				return;
			if (labServerName.gameObject.activeSelf) {
				labServerName.gameObject.SetActive(false);
				isChange = true;
			}
			return;
		}
		
		if (labServerName == null) {
			
			labServerName = UICreate.createLabelType(gameObject,"",111,0,-25,1,1,20);
			labServerName.name = "LabServerName";
			isChange = true;
		}
		else {
			if (!labServerName.gameObject.activeSelf) {
				labServerName.gameObject.SetActive(true);
				isChange = true;
			}
		}
		labServerName.text = serverName;
	}
	
	private string nickName;
	private bool nickNameEnabled = true;
	
	/// <summary>
	/// Builds the nickname label under tabName on first use. The depth is fixed from isRolePlayer
	/// at that moment: 2 for role players and 1 otherwise. The text is wrapped in NGUI colour
	/// markup, e.g. "[00d8ff]Name[-]".
	/// </summary>
	public void SetNickName(string nickName)
	{
		if (this.nickName == nickName)
			return;
		this.nickName = nickName;
		
		if (labNickName == null) {
			InitNameTable();
			labNickName = NGUITools.AddWidget<UILabel>(tabName.gameObject);
			labNickName.fontSize = 20;
			labNickName.bitmapFont = MyUISettings.font;
			labNickName.overflowMethod = UILabel.Overflow.ResizeFreely;
			labNickName.text = "";
			labNickName.keepCrispWhenShrunk = UILabel.Crispness.Never;
			labNickName.name = "LabNickName";
			labNickName.pivot = UIWidget.Pivot.Left;
			if (isRolePlayer) {
				//名字在玩家时的层数
				labNickName.depth = 2;
			} else {
				//名字在怪物时的层数
				labNickName.depth = 1;
			}
			
			labNickName.applyGradient = true;
			labNickName.effectStyle = UILabel.Effect.Outline;
			labNickName.effectDistance = new Vector2(1f, 1f);
			labNickName.effectColor = new Color(0x27 / 255f, 0x27 / 255f, 0x27 / 255f);
			
			// Applies the colour and enabled state that may have been stored before the label
			// existed.
			changeTitleColor(nickNameColor, ShowOtherColor);
			labNickName.enabled = nickNameEnabled;
		} 
		labNickName.text = string.Format("[{0}]{1}[-]", nickNameColor,nickName);
		isChangeName = true;
	}
	
	/// <summary>
	/// 是否显示角色名字.
	/// </summary>
	public void SetNickNameEnabled(bool v)
	{
		// The flag is stored even with no label yet; SetNickName applies it at creation.
		if (v == nickNameEnabled)
			return;
		nickNameEnabled = v;
		
		if (labNickName != null) {
			labNickName.enabled = nickNameEnabled;
			isChangeName = true;
		}
	}
	
	/// <summary>
	/// Grade label shown next to the PK rank inside PKJingjieGO.
	/// </summary>
	private UILabel labJingjieName;

	private GameObject PKJingjieGO;
    /// <summary>
	/// 积分赛段位
	/// </summary>
	public void SetJingjieName(int jingjienum)
	{
		if (this.jingjienum == jingjienum)
			return;
		this.jingjienum = jingjienum;
		
		if (labJingjieName == null) {
			if (jingjienum == 0)
				return;
			
			InitPKJingjieGO();
			labJingjieName = UICreate.createLabelType(PKJingjieGO,"",101,0,0,1,1,20);
			labJingjieName.name = "labJingjieName";
			isChange = true;
		} 
		if (jingjienum == 0) {
			if (labJingjieName.gameObject.activeSelf) {
				labJingjieName.gameObject.SetActive(false);
				isChange = true;
				return;
			}
		} else {
			if (!labJingjieName.gameObject.activeSelf) {
				labJingjieName.gameObject.SetActive(true);
				isChange = true;
			}
		}
        isChangepkJJ = true;
		labJingjieName.text = string.Format(LanUtil.getValue(310122), NumberUtil.NumberToChinese(jingjienum));
	}
	
	private bool isCreate = false;
	/// <summary>
	/// Public switch read by SetDesignation; it takes effect on the next designation update.
	/// </summary>
	public bool isShowDesignation = true;
	
	/// <summary>
	/// 调整人物PK排行 和 段位名字位置
	/// </summary>
	public void RepositionPKJJName()
	{
		float fWidth = 0f;
		if(goPKArenaRank != null && goPKArenaRank.gameObject.activeSelf && labJingjieName != null && labJingjieName.gameObject.activeSelf)
		{
			goPKArenaRank.transform.localPosition = new Vector3(-80, 0, 0);
			labJingjieName.transform.localPosition = new Vector3(50, 0, 0);
		}else{
			if(goPKArenaRank != null && goPKArenaRank.gameObject.activeSelf)
			{
				goPKArenaRank.transform.localPosition = Vector3.one;
			}
			if(labJingjieName != null && labJingjieName.gameObject.activeSelf)
			{
				labJingjieName.transform.localPosition = Vector3.one;
			}
		}
	}
	
	//字符串是从左到右计算的，在之前的写完位置不会自动向右补足
	//NGUIMath.CalculateRelativeWidgetBounds 这个函数的效果是计算translation.transform组件的位置跟大小
	public void RepositionTabName()
	{
		float fWidth = 0f;
		Bounds bound ;
		// The change-number group and the anger icon are exclusive here; the change number wins
		// and keeps its own position.
		if(goChangeNum != null && goChangeNum.gameObject.activeSelf)
		{
			bound = NGUIMath.CalculateRelativeWidgetBounds 
				(goChangeNum.transform);
			fWidth += bound.size.x;
		}else if(angerIcon != null && angerIcon.gameObject.activeSelf){
			bound = NGUIMath.CalculateRelativeWidgetBounds 
				(angerIcon.transform);
			angerIcon.transform.localPosition = new Vector3(fWidth + bound.size.x/2 + 10, 0, 0);
			fWidth += bound.size.x;
		}
		if(TitleMark != null && TitleMark.gameObject.activeSelf)
		{
			bound = NGUIMath.CalculateRelativeWidgetBounds 
				(TitleMark.transform);
			// The title is centred on its slot, and 8 is removed from its width so the next
			// element overlaps it slightly.
			TitleMark.transform.localPosition = new Vector3(fWidth+bound.size.x/2-4, 0, 0);
			fWidth += bound.size.x - 8;
		}
		if(labNickName != null && labNickName.gameObject.activeSelf)
		{
			// The nickname has a left pivot, so it is placed at the running width instead of its
			// centre.
			labNickName.transform.localPosition = new Vector3(
				fWidth, 0, 0);
			bound = NGUIMath.CalculateRelativeWidgetBounds 
				(labNickName.transform);
			fWidth += bound.size.x;
		}
		//VIP位置调整
		if(goVipNum != null && goVipNum.gameObject.activeSelf)
		{	
			goVipNum.transform.localPosition = new Vector3(
				fWidth, 0, 0);
			bound = NGUIMath.CalculateRelativeWidgetBounds 
				(goVipNum.transform);
			fWidth += bound.size.x;
		}
		
		// Only x is changed; the row's y comes from UpdatePos.
		tabName.transform.localPosition = new Vector3(-fWidth/2, 
		                                              tabName.transform.localPosition.y, 0);
	}
	
	private string marryName;
	
	/// <summary>
	/// Builds the partner label directly under this object; its text comes from a language format
	/// key. Depth is 2 for role players and -1 otherwise, and its y is later overwritten by
	/// UpdatePos.
	/// </summary>
	public void SetMarryName(string marryName)
	{
		
		if (this.marryName == marryName)
			return;
		this.marryName = marryName;
		
		if (labMarryName == null) {
			if (string.IsNullOrEmpty(marryName))
				return;
			labMarryName = NGUITools.AddWidget<UILabel>(gameObject);
			labMarryName.fontSize = 18;
			labMarryName.bitmapFont = MyUISettings.font;
			labMarryName.overflowMethod = UILabel.Overflow.ResizeFreely;
			labMarryName.text = string.Format(LanUtil.getValue(286055),marryName);
			labMarryName.keepCrispWhenShrunk = UILabel.Crispness.Never;
			if (isRolePlayer) {
				//名字在玩家时的层数
				labMarryName.depth = 2;
			} else {
				//名字在怪物时的层数
				labMarryName.depth = -1;
			}
			
			labMarryName.applyGradient = true;
			labMarryName.effectStyle = UILabel.Effect.Outline;
			labMarryName.effectDistance = new Vector2(1f, 1f);
			labMarryName.effectColor = new Color(0x27 / 255f, 0x27 / 255f, 0x27 / 255f);
			labMarryName.color = Color.white;
			// The label's parent is this object, so this resets the whole display's scale to one.
			labMarryName.transform.parent.localScale = Vector3.one;
			labMarryName.transform.localPosition = new Vector3 (0, -18 ,0);
			labMarryName.transform.localEulerAngles = Vector3.zero;
			labMarryName.name = "LabMarryName";
			isChange = true;
		} else {
			if (labMarryName.gameObject.activeSelf) {
				if (string.IsNullOrEmpty(marryName)) {
					labMarryName.gameObject.SetActive(false);
					isChange = true;
				}
			} else {
				// An inactive label stays hidden for an empty name; otherwise it is shown and
				// retexted below.
				if (string.IsNullOrEmpty(marryName))
					return;
				labMarryName.gameObject.SetActive(true);
				isChange = true;
			}
			labMarryName.text = string.Format(LanUtil.getValue(286055),marryName);
		} 
	}
	
	/// <summary>
	/// 显示称号.
	/// </summary>
	public void SetTitle(int titleid)
	{
		// Sprite names use a three-digit zero-padded id, so title 7 becomes "touxian007"; the
		// sprite is fixed at 74 by 37 inside the name row.
		if (this.titleid == titleid)
			return;
		this.titleid = titleid;
		
		if (TitleMark == null) {
			if (this.titleid == 0)
				return;
			InitNameTable();
			TitleMark = NGUITools.AddWidget<UISprite>(tabName.gameObject);
			TitleMark.name = "TitleMark";
			TitleMark.depth = 2;
			TitleMark.atlas = MyUISettings.atlas4;
			TitleMark.SetDimensions (74, 37);
			TitleMark.transform.localEulerAngles = Vector3.zero;
			TitleMark.transform.localScale = new Vector3 (1, 1, 1);
		}
		else {
			if (TitleMark.gameObject.activeSelf) {
				if (this.titleid == 0) {
					TitleMark.gameObject.SetActive(false);
					isChange = true;
					return;
				}
			} else {
				if (this.titleid == 0)
					return;
				TitleMark.gameObject.SetActive(true);
			} 
		}
		TitleMark.spriteName = "touxian" + titleid.ToString("000");
		isChangeName = true;
	}
	
	/// <summary>
	/// 显示PK排行.
	/// </summary>
	public void SetRank(int rank)
	{
		if (this.rank == rank)
			return;
		this.rank = rank;
		
		bool show = this.rank > 0 && this.rank < 151 && !FuBenUtil.isFactionBattle();
		if (show) {
			int spacing = 2;
			string strRank = rank.ToString();
			if(goPKArenaRank == null)
			{
				InitPKJingjieGO();
				goPKArenaRank = UICreate.createGameObject(PKJingjieGO,0,0,0);
				goPKArenaRank.name = "goPKArenaRank";
				UISprite spArena = UICreate.createUISprite(goPKArenaRank, "z_sxbd", 0, 0, null, MyUISettings.number);
				spArena.pivot = UIWidget.Pivot.Left;
				spArena.transform.localPosition = Vector3.zero;
				spArena.depth = -1;
				spPkArenaRankP = UICreate.createUISprite(goPKArenaRank, "z_sxbz", 0, 0, null, MyUISettings.number);
				spPkArenaRankZ = UICreate.createUISprite(goPKArenaRank, "z_sxbmz", 0, 0, null, MyUISettings.number);
				spPkArenaRankP.pivot = spPkArenaRankZ.pivot = UIWidget.Pivot.Left;
				spPkArenaRankP.transform.localPosition = Vector3.zero;
				isChange = true;
			}
			
			// Digit sprites are pooled in sprRankList: existing entries are reused and retextured,
			// and new ones are added only for extra digits.
			for(int i = 0; i < strRank.Length; i++)
			{
				if(i < sprRankList.Count)
				{
					sprRankList[i].spriteName = "z_sxbsz" + strRank.Substring(i,1);
					sprRankList[i].gameObject.SetActive(true);
				}else{
					sprRankList.Add(UICreate.createUISprite(goPKArenaRank, "z_sxbsz" + strRank.Substring(i,1), 0, 0, null, MyUISettings.number));
					sprRankList[i].pivot = UIWidget.Pivot.Left;
				}
				sprRankList[i].transform.localPosition = new Vector3(spPkArenaRankP.width + i * (sprRankList[i].width/2 + spacing),0);
			}
			// Pooled digits beyond the current length are hidden rather than destroyed.
			for(int i = strRank.Length; i < sprRankList.Count; i++)
			{
				sprRankList[i].gameObject.SetActive(false);
			}
			spPkArenaRankZ.transform.localPosition = new Vector3(sprRankList[strRank.Length -1].transform.localPosition.x + spPkArenaRankZ.width/2,0);
			// Centres the group horizontally by half of its computed total width while keeping its
			// y.
			goPKArenaRank.transform.localPosition = new Vector3(-(spPkArenaRankP.width + spPkArenaRankZ.width + strRank.Length *(sprRankList[0].width/2 + spacing))/2, goPKArenaRank.transform.localPosition.y);
			
			if(!goPKArenaRank.gameObject.activeSelf)
			{
				goPKArenaRank.gameObject.SetActive(true);
				isChange = true;
			}
            isChangepkJJ = true;

        }
        else if(goPKArenaRank != null)
        {
            // isChange is raised only when the group was visible, because hiding an already hidden
            // group changes no row count.
            if (goPKArenaRank.gameObject.activeSelf)
                isChange = true;
            goPKArenaRank.gameObject.SetActive(false);
        }
    }
    /// <summary>
	/// 头像
	/// </summary>
	public void setHeadIcon(int headIcon)
	{
		if (this.headIcon == headIcon) return;
		this.headIcon = headIcon;

		if (this.headIcon == 0) {
			if(sprHeadIcon != null) sprHeadIcon.gameObject.SetActive(false);
			return;
		}
		if (sprHeadIcon == null) {
			sprHeadIcon = NGUITools.AddWidget<UISprite>(gameObject);
			sprHeadIcon.name = "headIcon";
			sprHeadIcon.depth = 2;
			sprHeadIcon.atlas = MyUISettings.atlas;
			sprHeadIcon.transform.localEulerAngles = Vector3.zero;
			sprHeadIcon.transform.localScale = Vector3.one;
			isChange = true;
		}

		string spName;
		switch(this.headIcon)
		{
			case 1:spName = "icon_diaoluoguishu";break;
			case 2:spName = "icon_diaoluoguishu2";break;
			default:return;
		}

		if (!sprHeadIcon.gameObject.activeSelf) {
			sprHeadIcon.gameObject.SetActive(true);
			isChange = true;
		}
		sprHeadIcon.spriteName = spName;
		sprHeadIcon.MakePixelPerfect();
	}
	
	private int changeNum;
	
	/// <summary>
	/// Shows a number as "gd" digit sprites forced to 18 by 22 inside the name row, so digit i sits
	/// at i*(9+2): 0, 11, 22. A "zz_zhuan" marker follows the last pooled digit.
	/// </summary>
	public void SetChangeNum(int changeNum)
	{
		if (this.changeNum == changeNum)
			return;
		this.changeNum = changeNum;
		
		if (this.changeNum == 0) {
			if (goChangeNum != null && goChangeNum.gameObject.activeSelf) {
				goChangeNum.gameObject.SetActive(false);
				isChangeName = true;
			}
		} else {
			int spacing = 2;
			string strNum = changeNum.ToString();
			if (goChangeNum == null) {
				goChangeNum = UICreate.createGameObject(tabName.gameObject, 0, 0, 0);
				goChangeNum.name = "goChangeNum";
				spChange = UICreate.createUISprite(goChangeNum, "zz_zhuan", 0, 0, null, MyUISettings.number);
				sprChangeList = new List<UISprite>();
			} else
				goChangeNum.gameObject.SetActive(true);
			
			for (int i = 0; i < strNum.Length; i++) {
				if (i < sprChangeList.Count) {
					sprChangeList[i].spriteName = "gd" + strNum.Substring(i, 1);
					sprChangeList[i].gameObject.SetActive(true);
				} else {
					sprChangeList.Add(UICreate.createUISprite(goChangeNum, "gd" + strNum.Substring(i, 1), 0, 0, null, MyUISettings.number));
					sprChangeList[i].pivot = UIWidget.Pivot.Left;
				}
				sprChangeList[i].SetDimensions(18, 22);
				sprChangeList[i].transform.localPosition = new Vector3(i * (sprChangeList[i].width / 2 + spacing), 0);
			}
			spChange.transform.localPosition = new Vector3(sprChangeList[sprChangeList.Count - 1].transform.localPosition.x + spChange.width + spacing, 0);
			
			isChangeName = true;
		}
	}
	
	private GameObject goVipNum;
	private int vipnum = 0;
	/// <summary>
	/// vip标记的数字
	/// </summary>
	public void SetVipNum(int VipNum)
	{
		if(this.vipnum == VipNum)
			return;
		this.vipnum = VipNum;
		
		
		if(vipnum == 0)
		{
			if(goVipNum != null && goVipNum.gameObject.activeSelf)
			{
				goVipNum.gameObject.SetActive(false);
				isChangeName = true;
			}
		}else{
			int spacing = 2;
			string strNum = VipNum.ToString();
			if(goVipNum == null)
			{
				goVipNum = UICreate.createGameObject(tabName.gameObject,0,0,0);
				goVipNum.name = "goVipNum";
				
				spVip = UICreate.createUISprite(goVipNum, "V", 12, 0, null, MyUISettings.atlas);
				sprVipList = new List<UISprite>();
			}
			else
				goVipNum.gameObject.SetActive(true);
			
			for(int i = 0; i < strNum.Length; i++)
			{
				if(i < sprVipList.Count)
				{
					sprVipList[i].spriteName = "VIP_txt" + strNum.Substring(i,1);
					sprVipList[i].gameObject.SetActive(true);
				}else{
					sprVipList.Add(UICreate.createUISprite(goVipNum, "VIP_txt" + strNum.Substring(i,1), 0, 0, null, MyUISettings.number));
					sprVipList[i].pivot = UIWidget.Pivot.Left;
				}
				sprVipList[i].transform.localPosition = new Vector3(12 + spVip.width/2 + i * (sprVipList[i].width/2 + spacing) - 4, 0);
			}
			isChangeName = true;
		}
	}
	/// <summary>
	/// 宠物怒气值
	/// </summary>

	public void SetAnger(int anger)
	{
		if (this.anger == anger)
			return;
		
		this.anger = anger;
		
		if (angerIcon == null) {
			if (anger == 0)
				return;
			angerIcon = NGUITools.AddChild<ThingAngerIcon>(tabName);
			angerIcon.name = "AngerIcon";
			angerIcon.setValue(anger);
			isChangeName = true;
		} else {
			if (anger == 0) {
				
				if (angerIcon.gameObject.activeSelf) {
					angerIcon.gameObject.SetActive(false);
					isChangeName = true;
				}
			} else {
				
				if (!angerIcon.gameObject.activeSelf) {
					angerIcon.gameObject.SetActive(true);
					isChangeName = true;
				}
				angerIcon.setValue(anger);
			}
		}
	}
	
	private string factionName;
	
	/// <summary>
	/// 门派名字
	/// </summary>
	public void SetFactionName(string factionName)
	{
		if (this.factionName == factionName)
			return;
		this.factionName = factionName;
		
		if (labFactionName == null) {
			if (string.IsNullOrEmpty (factionName))
				return;
			labFactionName = UICreate.createLabelType(gameObject,"",131,0,25,1,1,20);
			labFactionName.effectStyle = UILabel.Effect.Outline;
			labFactionName.effectDistance = new Vector2(1f, 1f);
			labFactionName.effectColor = new Color(0x27 / 255f, 0x27 / 255f, 0x27 / 255f);
			labFactionName.name = "LabFactionName";
			
			isChange = true;
		}
		
		if (string.IsNullOrEmpty(factionName)) {
			if (labFactionName.gameObject.activeSelf) {
				labFactionName.gameObject.SetActive(false);
				isChange = true;
				return;
			}
		} else {
			if (!labFactionName.gameObject.activeSelf) {
				labFactionName.gameObject.SetActive(true);
				isChange = true;
			}
		}
		labFactionName.text = factionName;
	}
	
	/// <summary>
	/// Creates the name-row container once; RepositionTabName sets its x and UpdatePos sets its y.
	/// </summary>
	private void InitNameTable()
	{
		if (tabName == null) {
			tabName = UICreate.createGameObject(gameObject, 0, 0, 0);
		} 
	}
		
	/// <summary>
	/// Creates once the shared container for the rank group and grade label, moved as one row by
	/// UpdatePos.
	/// </summary>
	private void InitPKJingjieGO()
	{
        
		if (PKJingjieGO == null) {
			PKJingjieGO = UICreate.createGameObject(gameObject, 0, 0, 0);
		} 
	}

    //任务头顶图标
	private UIEffect taskStateEffect;
    //接受、完成状态图标
	public void SetTaskState(TaskState state)
	{
		string url = null;
		switch(state)
		{
		case TaskState.ACCEPT:
			url = UrlManager.ModelPath("System_TaskCanAccepted001","effects/mainUI");
			break;
		case TaskState.FINISH:
			url = UrlManager.ModelPath("System_TaskSubmit001","effects/mainUI");
			break;
		}
		
		if (string.IsNullOrEmpty(url))
		{
			if(taskStateEffect != null) taskStateEffect.gameObject.SetActive(false);
			return;
		}else if(taskStateEffect == null){
			taskStateEffect = UICreate.createEffect (gameObject, url, 0, -182, 0, null, true);
			//图标朝向问题	相机跟随角色朝正前方	目前相机反转180度后效果还不错
			taskStateEffect.transform.localEulerAngles = new Vector3(0,180, 0);
		}else{
			taskStateEffect.url = url;
			taskStateEffect.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Runs after the frame's setters, so several changes collapse into one layout pass. UpdatePos
	/// runs first and sets tabName's y; RepositionTabName then changes only its x.
	/// </summary>
	public void LateUpdate()
	{
		if (isChange) {
			UpdatePos();
			isChange = false;
		} 
		if (isChangeName) {
			RepositionTabName();
			isChangeName = false;
		}

        if (isChangepkJJ)
        {
            RepositionPKJJName();
            isChangepkJJ = false;
        }

	}
	
	/// <summary>
	/// Pools of digit sprites reused by SetRank, SetChangeNum and SetVipNum.
	/// </summary>
	private List<UISprite> sprRankList = new List<UISprite>();

	private List<UISprite> sprChangeList = new List<UISprite>();

	private List<UISprite> sprVipList = new List<UISprite>();

	/// <summary>
	/// The base height is 13 times the number of visible stacked rows (partner, designation, rank
	/// or grade, offline). Designation and head icon stack upward from the base; the name row sits
	/// at the base and each visible lower row is 20 below the previous one. With partner and
	/// offline visible, the base is 26: name at 26, partner at 6, offline at -14.
	/// </summary>
	private void UpdatePos()
	{
		//计算外框栈的数量
		int frameCout = 0;
		if (labMarryName != null && labMarryName.gameObject.activeSelf)
			frameCout++;
		if (designationImage != null && designationImage.gameObject.activeSelf)
			frameCout++;
		if ((goPKArenaRank != null && goPKArenaRank.gameObject.activeSelf) || (this.labJingjieName != null && this.labJingjieName.gameObject.activeSelf))
			frameCout++;
		if (offlineLabel != null && offlineLabel.gameObject.activeSelf)
			frameCout++;
		
		int pos = frameCout * 13;
		//根据头顶栈的数量

		if (designationImage != null && designationImage.gameObject.activeSelf) {
			// Moves up by half the sprite height plus 10; for a 50 high designation and base 26,
			// that gives 61.
			pos += designationImage.height / 2 + 10;
			designationImage.transform.localPosition = new Vector3 (designationImage.transform.localPosition.x, pos, 0);
		}
		
		if (sprHeadIcon != null && sprHeadIcon.gameObject.activeSelf) {
			pos += sprHeadIcon.height / 2 + 10;
			sprHeadIcon.transform.localPosition = new Vector3 (sprHeadIcon.transform.localPosition.x, pos, 0);
		}
		
		// Resets to the base so the downward rows start from the name row, not from the raised
		// icons.
		pos = frameCout * 13;

		//设置位置
		tabName.transform.localPosition = new Vector3(tabName.transform.localPosition.x, pos, 0);

		if (this.labFactionName != null && labFactionName.gameObject.activeSelf) {
			pos -= 20;
			labFactionName.transform.localPosition = new Vector3(labFactionName.transform.localPosition.x, pos, 0);
		}
		
		if (labMarryName != null && labMarryName.gameObject.activeSelf) {
			pos -= 20;
			labMarryName.transform.localPosition = new Vector3 (labMarryName.transform.localPosition.x, pos, 0);
		}
		
		if((goPKArenaRank != null && goPKArenaRank.gameObject.activeSelf) || (labJingjieName != null && this.labJingjieName.gameObject.activeSelf))
		{
			pos -= 20;
			// The shared container is moved as a whole; its children keep the x positions set by
			// RepositionPKJJName.
			PKJingjieGO.transform.localPosition = new Vector3(PKJingjieGO.transform.localPosition.x, pos, 0);
		}
		
		if (this.labServerName != null && labServerName.gameObject.activeSelf) {
			pos -= 20;
			labServerName.transform.localPosition = new Vector3(labServerName.transform.localPosition.x, pos, 0);
		}
		
		if (offlineLabel != null && offlineLabel.gameObject.activeSelf) {
			pos -= 20;
			offlineLabel.transform.localPosition = new Vector3(offlineLabel.transform.localPosition.x, pos, 0);
		}
	}
	
	/// <summary>
	/// 获取头顶血条
	/// </summary>
	private UISprite sprPickBar;
	
	/// <summary>
	/// 血条UISprite
	/// </summary>
	/// <returns>The pick bar.</returns>
	public UISprite GetPickBar()
	{
		// Destroys any earlier bar so at most one exists, then creates a new filled sprite at
		// (-60, 40) and returns it.
		if (sprPickBar != null) {
			Destroy (sprPickBar.gameObject);
			sprPickBar = null;
		}
		sprPickBar = UICreate.createUIFilledSprite (gameObject, "bar_fg_2", -60, 40, null, null);
		return sprPickBar;
	}

	public void OnDestroy()
	{
	}
}
