/*
 * Builds and fills a tooltip panel for a beast equipment item inside the item detail window,
 * stacking name, icon, scores, base and extra attributes, separator, description and how-to-obtain
 * text from top to bottom. Start puts the panel under the detail window's click background and
 * calls initComponet, which creates every widget; setDatas then fills them while moving a negative
 * y cursor down the panel, and that cursor becomes the height the detail window is resized to. If
 * setDatas arrives before the widgets exist, its arguments are cached and replayed at the end of
 * initComponet. For an owned item with a beast index, SetCommper also builds a second panel to the
 * left that shows the item equipped in the same slot.
 */
using UnityEngine;

public class BeastItemTip : BasePanel {

	/// <summary>
	/// Becomes true only at the end of initComponet; setDatas reads it to decide whether to lay out
	/// now or defer.
	/// </summary>
	public bool isCreate = false;//判断窗口是否会被缓存
	/// <summary>
	/// Set by setDatas when it is called before the widgets exist; initComponet clears it and
	/// replays setDatas with tempData and flawin.
	/// </summary>
	private bool isWaiting = false;//判断窗口是否正在开启
	private UILabel itemNameText;//神器名字
	private UILabel itemScoreText;//评分
	private UILabel itemAllScoreText;//总评分
	private BeastItemIcon itemImage;//头像
	private UILabel itemBaseAtrrT;//基础属性标签
	private UILabel itemBaseAtrr;//基础属性
	private UILabel itemSmarkT;//额外属性标签
	private UILabel itemSmark;//额外属性
	private UILabel itemDesText;//描述
	private UILabel itemGainText;//获取途径

	private UISprite separatorSprite1;//横线
	private UISprite separatorSprite2;//横线

	private UISprite line1;//横线
	/// <summary>
	/// Running y cursor of the layout, at or below zero while laying out; after setDatas it holds
	/// minus the height of the content below the header, and getHeight returns its absolute value.
	/// </summary>
	public int containMAXHeight = 0;//容器的最大高度

	private UISprite EquipSpri;//是否已装备
	GameObject go;
	private UISprite bgSprite;
	/// <summary>
	/// Also read by SetCommper for the beast index and uuid, so it must be set by setDatas first.
	/// </summary>
	private ToolVO tempData = null;//保存缓存数据
	
	//----------------比较功能---------------------------
	public int containMAXHeightC = 0;//容器的最大高度
	private UISprite barForeg;//进度条前景
	private UISprite barBG;//进度条背景
	private UIScrollView myScrollView;//MYSCROLLVIEW
	private UIScrollBar bar;//滚动条
	private GameObject widget;//遮罩窗口
	private AssemblyCSharp.CustomInlayButton getUrl;//按钮图片

	private BeastItemData m_itemData;//数据类的引用
	private msg.BSingleItem m_serverData;//数据类的引用
	/// <summary>
	/// Fetched in setDatas; SetCommper relies on it already being set.
	/// </summary>
	BeastManager m_manager = null;//管理类的引用
	
	UISlicedSprite bg_use;
	private UILabel itemNameTextC;//神器名字
	private UILabel itemScoreTextC;//评分
	private UILabel itemAllScoreTextC;//总评分
	private BeastItemIcon itemImageC;//头像
	private UILabel itemBaseAtrrTC;//基础属性标签
	private UILabel itemBaseAtrrC;//基础属性
	private UILabel itemSmarkTC;//额外属性标签
	private UILabel itemSmarkC;//额外属性
	private UILabel itemDesTextC;//描述
	private UILabel itemGainTextC;//获取途径
	private UISprite line3;//横线
	private UISprite separatorSprite1C;//横线
	private UISprite separatorSprite2C;//横线
	BeastItemData m_itemDataC;//数据类的引用
	/// <summary>
	/// Holds every comparison widget; setDatas moves it half the click background's width left and
	/// half its height up so the children's top-left offsets match those of the main panel.
	/// </summary>
	GameObject m_emptyGo;//占位物体
	/// <summary>
	/// Owning detail window, stored by setDatas; used to resize backgrounds and to host the
	/// comparison background.
	/// </summary>
	ItemDetailWindow flawin;

	/// <summary>
	/// Gives the panel a depth four above the detail window so it draws on top of it, then builds
	/// the widgets.
	/// </summary>
	void Start () {
		bgSprite=Base_ItemDetailWindow.bg_Click;
		transform.parent=bgSprite.transform;
		gameObject.AddComponent<UIPanel>().depth=Base_ItemDetailWindow.depth+4;
		gameObject.name="Tips";
		initComponet();
	}
	//初始化UI
	public void initComponet(){

        itemNameText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        itemNameText.alignment = NGUIText.Alignment.Center;
		itemNameText.pivot = UIWidget.Pivot.Left;
		itemNameText.transform.localPosition = new Vector3(111, -29, 0);
		itemNameText.fontSize = 20;
		itemNameText.name = "itemNameText";
		itemNameText.depth = 1;

		// Equipped mark stays hidden until SetCommper finds that the shown item is the one in its
		// slot.
		EquipSpri = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("otherToolIcon", "b-yi"), 29, -30, 68, 66, 0);
		EquipSpri.depth=6;
		EquipSpri.gameObject.SetActive(false);
		go= UICreate.createGameObject(gameObject,56,-50,0);
		itemImage=go.AddComponent<BeastItemIcon>();
        itemImage.gameObject.name="itemImage";

        itemScoreText = UICreate.createLabelType(gameObject, "", 122, 0, 0, 1, 1, 20);
        itemScoreText.pivot = UIWidget.Pivot.Left;
		itemScoreText.transform.localPosition = new Vector3(111, -55, 0);

		itemAllScoreText = UICreate.createLabelType(gameObject, "", 122, 0, 0, 1, 1, 20);
        itemAllScoreText.pivot = UIWidget.Pivot.Left;
		itemAllScoreText.transform.localPosition = new Vector3(111, -82, 0);
		itemBaseAtrrT = UICreate.createLabelType(gameObject, LanUtil.getValue(280065),101, 56,-121,1,1,20);

        itemBaseAtrr = UICreate.createLabelType(gameObject, "",101,0,0,1,1,18);
        itemBaseAtrr.pivot = UIWidget.Pivot.TopLeft;
        itemBaseAtrr.spacingY = 5;

		itemSmarkT = UICreate.createLabelType(gameObject, LanUtil.getValue(280066),101,46,0,1,1,20);

        itemSmark = UICreate.createLabelType(gameObject, "", 101, 0, 0, 1, 1, 18);
        itemSmark.spacingY = 5;
        itemSmark.pivot = UIWidget.Pivot.TopLeft;

		separatorSprite1 = UICreate.createUISprite(gameObject,"tipsj",0,0,null,null);
		separatorSprite1.name = "separatorSprite1";
		separatorSprite1.pivot = UIWidget.Pivot.TopLeft;
		separatorSprite1.transform.localPosition=new Vector3(29,-70,0);
		separatorSprite1.SetDimensions(253,34);
		
		//描述景滚动设置
		UIWidget content=NGUITools.AddChild<UIWidget>(gameObject);
		content.name="content";
		content.pivot = UIWidget.Pivot.TopLeft;
		content.transform.localPosition=new Vector2(0,-125);
		myScrollView=NGUITools.AddChild<UIScrollView>(content.gameObject);
		UIPanel slup=myScrollView.GetComponent<UIPanel>();
		slup.depth=505;
		slup.clipping=UIDrawCall.Clipping.SoftClip;
		myScrollView.movement = UIScrollView.Movement.Vertical;
		myScrollView.showScrollBars = UIScrollView.ShowCondition.WhenDragging;
		
		barBG = UICreate.createUISprite(gameObject,"ScrollBar_verticalBGImage",0,0,null,null);
		bar = barBG.gameObject.AddComponent<UIScrollBar>();
		barForeg = UICreate.createUISprite(barBG.gameObject,"ScrollBar_thumbVertical_defaultImage",0,0,null,null);
		bar.backgroundWidget = barBG;
		bar.foregroundWidget = barForeg;
		bar.fillDirection = UIProgressBar.FillDirection.TopToBottom;
		myScrollView.verticalScrollBar = bar;
		barBG.transform.localPosition = new Vector2(300,-280);
		barBG.depth=slup.depth+10;
		widget=UICreate.createGameObject(myScrollView.gameObject,0,0,0);
		widget.transform.localPosition = new Vector2(10,0);
		barBG.SetDimensions(3,330);
		barForeg.SetDimensions(3,330);

		// Scroll bar is linked to the view but left inactive.
		bar.gameObject.SetActive(false);
		
		itemDesText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		// ResizeHeight lets the label grow with its text at a fixed width of 285, so setDatas can
		// read its height for layout.
		itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemDesText.pivot = UIWidget.Pivot.TopLeft;
		itemDesText.name = "itemDesText";
		itemDesText.SetDimensions(285, 20);
		itemDesText.spacingY = 4;
		itemDesText.fontSize = 18;

		line1 = UICreate.createUISprite(gameObject,"tipsj",0,0,null,null);
		line1.name = "lineOne";
		line1.pivot = UIWidget.Pivot.TopLeft;
		line1.SetDimensions(253,34);
        line1.transform.localPosition = new Vector2(15, 0);
	
		itemGainText = UICreate.createLabel(gameObject, LanUtil.getValue(110045), 0, 0, 100, 30, 20);
		itemGainText.pivot = UIWidget.Pivot.TopLeft;
		itemGainText.name = "gainDes";
		itemGainText.spacingY = 7;
		itemGainText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemGainText.SetDimensions(285, 20);
		itemGainText.color = Color.white;
		itemGainText.fontSize = 16;

        // Set only after all widgets exist, and then any pending setDatas call is replayed.
        isCreate = true;
		if(isWaiting){
			isWaiting = false;
			setDatas(tempData,flawin);
		}

	}
	//初始化数据
	public void setDatas(ToolVO data,ItemDetailWindow fw){
	
		// Null data is ignored and the previous content stays on screen.
		if(data==null)return;
		tempData = data;
		flawin=fw;
		// Before initComponet has run, the call is only recorded and replayed later.
		if(isCreate == false){
			isWaiting = true;
		}else{
			m_manager = BeastManager.GetInstance();
			m_itemData = m_manager.GetBeastItemInfo(data.id);//数据类的引用
			// Cursor starts at -121, the y of the base attribute title.
			containMAXHeight=-121;

			// An empty uuid means an item with no server instance: values come from the static
			// item data, stars from m_start, and the score labels stay empty.
			if(data.uuid==""){
				itemNameText.text =m_itemData.m_colorName;
				itemImage.Init(data.id,6,84,84,m_itemData.m_start);
				// Lists attack, defense and hp in that order, only those above zero, joined by
				// newlines with none leading or trailing; attack 0, defense 30, hp 500 gives the
				// defense line, a newline, then the hp line.
				string str="";
				if(m_itemData.m_attack>0){
					str+=string.Format(LanUtil.getValue(280068),m_itemData.m_attack);
					if(m_itemData.m_defense>0){
                        str = str + "\n" + string.Format(LanUtil.getValue(280069), m_itemData.m_defense);
					}
					if(m_itemData.m_hp>0){
                        str = str + "\n" + string.Format(LanUtil.getValue(280067), m_itemData.m_hp);
					}
				}else{
					if(m_itemData.m_defense>0){
                        str += string.Format(LanUtil.getValue(280069), m_itemData.m_defense);
						if(m_itemData.m_hp>0){
                            str = str + "\n" + string.Format(LanUtil.getValue(280067), m_itemData.m_hp);
						}
					}else{
						if(m_itemData.m_hp>0){
                            str += string.Format(LanUtil.getValue(280067), m_itemData.m_hp);
						}
					}
				}
				itemBaseAtrr.text = str;
				// Each block moves down 20, puts the label's top at the cursor and subtracts its
				// height; with a 60-high label the cursor goes -121, -141, -201.
				containMAXHeight -= 20;
				itemBaseAtrr.transform.localPosition = new Vector3(15, containMAXHeight);
				containMAXHeight -= itemBaseAtrr.height;

				containMAXHeight-=20;
				itemSmarkT.transform.localPosition = new Vector3(56,containMAXHeight);
				containMAXHeight-=20;
				itemSmark.text = m_itemData.m_remark;
				itemSmark.transform.localPosition = new Vector3(15, containMAXHeight);
				containMAXHeight-=itemSmark.height;
			
			}else{
				// Owned instance is looked up by uuid; if none is found, the attribute section is
				// skipped and the cursor stays at -121.
				m_serverData = m_manager.ReturnBeastEquip(data.uuid);
				if(m_serverData!=null){
					// Level is stored one above the shown enhancement: level 1 shows the plain
					// name, level 4 shows the name with "+3".
					if(m_serverData.iMsg.level-1==0){
						itemNameText.text = m_itemData.m_colorName;
					}else{
						itemNameText.text =m_itemData.m_colorName+"+"+(m_serverData.iMsg.level-1);
					}
					// In the beast upgrade pack view the icon also gets the beast index and server
					// data; otherwise it is set up like the template form but with the server star
					// count.
					if(fw.ReturnPackType()==PackConfig.cellClickType.SHENSHOU_UP){
						itemImage.Init(data.id,7,84,84,m_serverData.iMsg.star,0,1,-1,data.beastIndex,"",m_serverData);
					}else{
						itemImage.Init(data.id,6,84,84,m_serverData.iMsg.star);
					}
					itemScoreText.text = LanUtil.getValue(110011) + m_serverData.iMsg.score;
					itemAllScoreText.text = LanUtil.getValue(110012) + m_serverData.iMsg.totalScore;
					string str="";
					// Which attributes appear still depends on the static values being above zero,
					// but the numbers come from baseAttr; a strengthened bonus follows on the same
					// line after a space when the slot's part allows that attribute and the level
					// is above 1.
					if(m_itemData.m_attack>0){
						str += string.Format(LanUtil.getValue(280068), m_serverData.iMsg.baseAttr.attack);
						if(m_manager.m_strongPartDic[m_itemData.m_part].m_attact>0 && m_serverData.iMsg.level-1!=0){
                            str = str + " " + string.Format(LanUtil.getValue(280070), m_serverData.iMsg.strongAttr.attack);
						}
						
						if(m_itemData.m_defense>0){
                            str = str + "\n" + string.Format(LanUtil.getValue(280069), m_serverData.iMsg.baseAttr.defense);
							if(m_manager.m_strongPartDic[m_itemData.m_part].m_defense>0 && m_serverData.iMsg.level-1!=0){
                                str = str + " " + string.Format(LanUtil.getValue(280070), m_serverData.iMsg.strongAttr.defense);
							}
						}
						if(m_itemData.m_hp>0){
                            // Subtracting hp % 1 drops any fractional part, so 123.6 shows as 123.
                            str = str + "\n" + string.Format(LanUtil.getValue(280067), m_serverData.iMsg.baseAttr.hp - m_serverData.iMsg.baseAttr.hp % 1);
							if(m_manager.m_strongPartDic[m_itemData.m_part].m_hp>0 && m_serverData.iMsg.level-1!=0){
                                str = str + " " + string.Format(LanUtil.getValue(280070), m_serverData.iMsg.strongAttr.hp - m_serverData.iMsg.strongAttr.hp % 1);
							}
						}
					}else{
						if(m_itemData.m_defense>0){
                            str += string.Format(LanUtil.getValue(280069), m_serverData.iMsg.baseAttr.defense);
							if(m_manager.m_strongPartDic[m_itemData.m_part].m_defense>0 && m_serverData.iMsg.level-1!=0){
                                str = str + " " + string.Format(LanUtil.getValue(280070), m_serverData.iMsg.strongAttr.defense);
							}
							if(m_itemData.m_hp>0){
                                str = str + "\n" + string.Format(LanUtil.getValue(280067), m_serverData.iMsg.baseAttr.hp - m_serverData.iMsg.baseAttr.hp % 1);
							}
							if(m_manager.m_strongPartDic[m_itemData.m_part].m_hp>0 && m_serverData.iMsg.level-1!=0){
                                str = str + " " + string.Format(LanUtil.getValue(280070), m_serverData.iMsg.strongAttr.hp - m_serverData.iMsg.strongAttr.hp % 1);
							}
						}else{
							if(m_itemData.m_hp>0){
                                str += string.Format(LanUtil.getValue(280067), m_serverData.iMsg.baseAttr.hp - m_serverData.iMsg.baseAttr.hp % 1);
							}
							if(m_manager.m_strongPartDic[m_itemData.m_part].m_hp>0 && m_serverData.iMsg.level-1!=0){
                                str = str + " " + string.Format(LanUtil.getValue(280070), m_serverData.iMsg.strongAttr.hp - m_serverData.iMsg.strongAttr.hp % 1);
							}
						}
						
					}

					itemBaseAtrr.text = str;
					containMAXHeight -= 20;
					itemBaseAtrr.transform.localPosition = new Vector3(15, containMAXHeight);
					containMAXHeight -= itemBaseAtrr.height;

					containMAXHeight-=20;
		            itemSmarkT.transform.localPosition = new Vector3(56,containMAXHeight);
					containMAXHeight-=20;
					itemSmark.text =m_manager.ShowAttr(m_serverData.iMsg.blueAttr,true)+m_manager.ShowAttr(m_serverData.iMsg.purpleAttr,false);
					itemSmark.transform.localPosition = new Vector3(15, containMAXHeight);
					// Subtracting the height minus 48 ends 48 higher than the full height would; a
					// 60-high label moves the cursor down only 12.
					containMAXHeight-=itemSmark.height-48;
				}
			}
			// Separator, description and gain text are placed in both branches: separator at the
			// cursor, then 40 down for the description, then 20 more before the gain text.
			line1.transform.localPosition = new Vector3(15,containMAXHeight);
			containMAXHeight-=40;
			itemDesText.text = m_itemData.m_des;
			itemDesText.transform.localPosition = new Vector3(15, containMAXHeight);
			containMAXHeight-=itemDesText.height;
			
		
			containMAXHeight-=20;
			itemGainText.text = m_itemData.m_gainDes;
			itemGainText.transform.localPosition = new Vector3(15, containMAXHeight);
			containMAXHeight-=itemGainText.height;

			// Adding 121 back removes the header, so the value measures only the content below it;
			// attribute and remark heights of 60 and 40, description 50 and gain 30 end at -421
			// and become -300.
			containMAXHeight += 121;
			// Comparison is only attempted for owned items.
			if(data.uuid!=""){
				SetCommper();
			}
			
			UIPanel slup=myScrollView.GetComponent<UIPanel>();
			// With a height of 300 the window background gets 420, and the clip region is 300
			// high, centred 150 down, and 5 narrower than the click background.
			flawin.setBGsize(DataUtils.absInt(Mathf.Abs(containMAXHeight)+120), 0);
            slup.baseClipRegion = new Vector4(150, -Mathf.Abs(containMAXHeight) / 2, bgSprite.width - 5, Mathf.Abs(containMAXHeight));

			// m_emptyGo exists only once SetCommper has built the comparison panel.
			if(m_emptyGo!=null){
				m_emptyGo.transform.localPosition = new Vector2(-Base_ItemDetailWindow.bg_Click.width/2,Base_ItemDetailWindow.bg_Click.height/2);
			}
		}
	}
	//按钮按下时压黄
	void ButtonPress(GameObject go,bool state)
	{
        // Expects the pressed object to carry a UISprite; it is tinted pale yellow (1, 1, 0.5)
        // while pressed and set back to white on release.
        UISprite s = go.GetComponent<UISprite>();
        
        if(state){
            s.color = new Color(1.0f, 1.0f, 0.5f);
        }else{
            s.color = Color.white;
        }
	}
	
	//value值应该等于整个tips的高度
	public override int getHeight(){
		// Returns the value left by setDatas, which is zero before the first layout.
		return DataUtils.absInt(containMAXHeight);
	}
	
	//和已经装备的神器进行属性比较
	private void SetCommper(){
		// Reads tempData, m_itemData and m_manager as setDatas set them; a beast index of zero or
		// less means there is nothing to compare.
		if(tempData.beastIndex<=0){ return;}
		BeastListInfo listInfo = m_manager.GetBeastListInfo(tempData.beastIndex);//当前装备的神器的列表
		// Slots are indexed by part minus one, so parts start at 1.
		msg.BSingleItem serverDataC = listInfo.m_listFive[m_itemData.m_part-1];//当前已经装备的神器的详细信息
		if(serverDataC==null){return ;}
		// If the equipped item is the one shown, only the equipped mark appears and no comparison
		// panel is built.
		if(serverDataC.uuid==tempData.uuid){
			EquipSpri.gameObject.SetActive(true);
		}else{
            m_itemDataC = m_manager.GetBeastItemInfo(serverDataC.itemId.ToString());
			// Comparison widgets are built once, on a background at x -152 on the detail window,
			// and reused on later calls.
			if(bg_use==null){
				bg_use = UICreate.createUISlicedSprite(flawin.gameObject,"tips",MyUISettings.atlas,-152,0,-0.01f,0);
				bg_use.depth = 0;
				bg_use.name = "BeastCommper";
                m_emptyGo = UICreate.createGameObject(bg_use.gameObject, 0, 0, 0);
                itemNameTextC = UICreate.createLabel(m_emptyGo, "", 0, 0, 100, 30, 20);
				itemNameTextC.alignment = NGUIText.Alignment.Center;
				itemNameTextC.pivot = UIWidget.Pivot.Left;
				itemNameTextC.transform.localPosition = new Vector3(111,-29,0);
				itemNameTextC.fontSize = 20;
				itemNameTextC.name = "itemNameText";
				itemNameTextC.depth = 1;
				itemImageC = UICreate.create<BeastItemIcon>(m_emptyGo,56,-50,0);
				itemImageC.name = "itemImageC";
                UIAtlasSimpleBg equipMark = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("otherToolIcon", "b-yi"), -274, -30, 68, 66, 0);
				itemScoreTextC = UICreate.createLabelType(m_emptyGo, "", 122, 0,0,1,1,20);
                itemScoreTextC.pivot = UIWidget.Pivot.Left;
				itemScoreTextC.transform.localPosition = new Vector3(111,-55,0);
				
				itemAllScoreTextC = UICreate.createLabelType(m_emptyGo, "", 122, 0,0,1,1,20);
                itemAllScoreTextC.pivot = UIWidget.Pivot.Left;
				itemAllScoreTextC.transform.localPosition = new Vector3(111, -82, 0);
				itemBaseAtrrTC = UICreate.createLabelType(m_emptyGo, LanUtil.getValue(280065),101, 56,-121,1,1,20);

                itemBaseAtrrC = UICreate.createLabelType(m_emptyGo, "", 101, 0, 0, 1, 1, 18);
                itemBaseAtrrC.pivot = UIWidget.Pivot.TopLeft;
                itemBaseAtrrC.spacingY = 5;
				itemSmarkTC = UICreate.createLabelType(m_emptyGo, LanUtil.getValue(280066),101, 46, 0, 1,1,20);
                
                itemSmarkC = UICreate.createLabelType(m_emptyGo, "", 101, 0, 0, 1, 1, 18);
                itemSmarkC.spacingY = 5;
                itemSmarkC.pivot = UIWidget.Pivot.TopLeft;

				separatorSprite1C = UICreate.createUISprite(m_emptyGo,"tipsj",0,0,null,null);
				separatorSprite1C.name = "separatorSprite1";
				separatorSprite1C.pivot = UIWidget.Pivot.TopLeft;
				separatorSprite1C.transform.localPosition=new Vector3(24,-70,0);
				separatorSprite1C.SetDimensions(253,34);
                itemDesTextC = UICreate.createLabel(m_emptyGo, "", 0, 0, 100, 30, 20);
				itemDesTextC.overflowMethod = UILabel.Overflow.ResizeHeight;
				itemDesTextC.pivot = UIWidget.Pivot.TopLeft;
				itemDesTextC.name = "itemDesText";
				itemDesTextC.SetDimensions(285, 20);
				itemDesTextC.spacingY = 4;
				itemDesTextC.fontSize = 18;
				line3 = UICreate.createUISprite(m_emptyGo,"tipsj",0,0,null,null);
				line3.name = "lineOne";
				line3.pivot = UIWidget.Pivot.TopLeft;
				line3.SetDimensions(253,34);
				itemGainTextC = UICreate.createLabel(m_emptyGo, LanUtil.getValue(110045), 0, 0, 100, 30, 20);
				itemGainTextC.pivot = UIWidget.Pivot.TopLeft;
				itemGainTextC.name = "gainDes";
				itemGainTextC.spacingY = 7;
				itemGainTextC.overflowMethod = UILabel.Overflow.ResizeHeight;
				itemGainTextC.SetDimensions(285, 20);
				itemGainTextC.color = Color.white;
				itemGainTextC.fontSize = 16;
			}
			// Name always gets the suffix, so level 1 shows "+0"; bonuses below are appended
			// whenever the part allows them, whatever the level.
			itemNameTextC.text =m_itemDataC.m_colorName+"+"+(serverDataC.iMsg.level-1);
			itemImageC.Init(serverDataC.itemId.ToString(),6,84,84,serverDataC.iMsg.star,0,1,-1,-1,"",null);
			itemScoreTextC.text = LanUtil.getValue(110011) + serverDataC.iMsg.score;
			itemAllScoreTextC.text = LanUtil.getValue(110012) + serverDataC.iMsg.totalScore;
			// Starts at -121 like the main panel, with the same gaps.
			containMAXHeightC=-121;
			string strC="";
			if(m_itemDataC.m_attack>0){
				strC += string.Format(LanUtil.getValue(280068), serverDataC.iMsg.baseAttr.attack);
				if(m_manager.m_strongPartDic[m_itemDataC.m_part].m_attact>0){
                    strC = strC + " " + string.Format(LanUtil.getValue(280070), serverDataC.iMsg.strongAttr.attack);
				}
				
				if(m_itemDataC.m_defense>0){
                    strC = strC + "\n" + string.Format(LanUtil.getValue(280069), serverDataC.iMsg.baseAttr.defense);
					if(m_manager.m_strongPartDic[m_itemDataC.m_part].m_defense>0){
                        strC = strC + " " + string.Format(LanUtil.getValue(280070), serverDataC.iMsg.strongAttr.defense);
					}
				}
				if(m_itemDataC.m_hp>0){
                    strC = strC + "\n" + string.Format(LanUtil.getValue(280067), serverDataC.iMsg.baseAttr.hp - serverDataC.iMsg.baseAttr.hp % 1);
					if(m_manager.m_strongPartDic[m_itemDataC.m_part].m_hp>0){
                        strC = strC + " " + string.Format(LanUtil.getValue(280070), serverDataC.iMsg.strongAttr.hp);
					}
				}
			}else{
				if(m_itemDataC.m_defense>0){
                    strC += string.Format(LanUtil.getValue(280069), serverDataC.iMsg.baseAttr.defense);
					if(m_manager.m_strongPartDic[m_itemDataC.m_part].m_defense>0){
                        strC = strC + " " + string.Format(LanUtil.getValue(280070), serverDataC.iMsg.strongAttr.defense);
					}
					if(m_itemDataC.m_hp>0){
                        strC = strC + "\n" + string.Format(LanUtil.getValue(280067), serverDataC.iMsg.baseAttr.hp - serverDataC.iMsg.baseAttr.hp % 1);
						if(m_manager.m_strongPartDic[m_itemDataC.m_part].m_hp>0){
                            strC = strC + " " + string.Format(LanUtil.getValue(280070), serverDataC.iMsg.strongAttr.hp);
						}
					}
				}else{
					if(m_itemDataC.m_hp>0){
                        strC += string.Format(LanUtil.getValue(280067), serverDataC.iMsg.baseAttr.hp - serverDataC.iMsg.baseAttr.hp % 1);
						if(m_manager.m_strongPartDic[m_itemDataC.m_part].m_hp>0){
                            strC = strC + " " + string.Format(LanUtil.getValue(280070), serverDataC.iMsg.strongAttr.hp);
						}
					}
				}
			}

			itemBaseAtrrC.text = strC;
			containMAXHeightC-=20;
            itemBaseAtrrC.transform.localPosition = new Vector3(15, containMAXHeightC);
			containMAXHeightC-=itemBaseAtrrC.height;

			containMAXHeightC-=20;
			itemSmarkTC.transform.localPosition = new Vector3(56,containMAXHeightC);
			containMAXHeightC-=20;
            itemSmarkC.text = m_manager.ShowAttr(serverDataC.iMsg.blueAttr, true) + m_manager.ShowAttr(serverDataC.iMsg.purpleAttr, false);
			itemSmarkC.transform.localPosition = new Vector3(15, containMAXHeightC);			
            // Same 48 pull-back as the main panel's remark block.
            containMAXHeightC -= itemSmarkC.height - 48;
            
			line3.transform.localPosition = new Vector2(15,containMAXHeightC);
			
			itemDesTextC.text = m_itemDataC.m_des;
			containMAXHeightC-=40;
            itemDesTextC.transform.localPosition = new Vector3(15, containMAXHeightC);
			containMAXHeightC-=itemDesTextC.height;
			containMAXHeightC-=20;

			itemGainTextC.text = m_itemDataC.m_gainDes;
            itemGainTextC.transform.localPosition = new Vector3(15, containMAXHeightC);

			containMAXHeightC-=itemGainTextC.height;

			// Background is 305 wide and 9 taller than the cursor's absolute value, which includes
			// the 121 header; a cursor of -400 gives 409.
			bg_use.SetDimensions(305,DataUtils.absInt(containMAXHeightC)+9);

            // The offset of 152 to the right mirrors the comparison background's x of -152.
            flawin.SetBGPosition(new Vector3(152, 0, 0));
		}
	}
}
