/*
 * Builds a scrollable preview of three item groups read from the treasure config: purple equipment
 * for the player's career grouped by use level, then jewels, then props. OnStart runs initData,
 * initUI and setData in that order, and the order matters. initData fills tempList and the shared
 * field line. initUI sizes the DragList cell from line. setData computes each group's indent from
 * line, shows the first group at once and appends the other two three frames later.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// 装备预览界面
/// </summary>
public class TreasurePreview : Window {
	
	/// <summary>
	/// Items per row; used in ceiling division to turn item counts into rows.
	/// </summary>
	public const int numPerLine = 6;
	/// <summary>
	/// Row count of the largest group, set at the end of initData and read by initUI and setData.
	/// </summary>
	int line = 0;
	private UILabel lblTitle;
	private UISprite titleBg;
	private UISprite bg;
	private DragList dragList;
	private List<string> toolTypes;
	private Dictionary<string,List<object>> toolDic; //所有的装备
	private List<TreasureListData> tempList;
	/// <summary>
	/// Index order matches tempList slots 0 to 2 and becomes each TreasureListData.type in setData.
	/// </summary>
	private List<ToolType> typeList = new List<ToolType>{ToolType.Purple,ToolType.Jewel,ToolType.Prop};
	
	protected override void OnStart(){
		updateReaderQ(3400);
		initData();
		initUI();
		StartCoroutine(setData());
	}
	
	private void initData(){
		toolTypes = new List<string>{"purple","jewel","prop"};
		toolDic = new Dictionary<string, List<object>>();
		foreach(string type in toolTypes){
			List<object> list = JsonUtil.getMiniObject(TreasureUtil.getConfig(),type) as List<object> ;
			toolDic.Add(type,list);
		}
		
		tempList = new List<TreasureListData>();
		// Fixed slots: 0 purple, 1 jewel, 2 prop; the switch below writes to these indices
		// directly.
		for(int i = 0; i< 3 ; i++) tempList.Add(new TreasureListData());
		
		foreach(KeyValuePair<string,List<object>> pair in toolDic){
			// A config key with no list is skipped, so its slot stays empty and counts as zero.
			if(pair.Value == null)continue;
			switch(pair.Key){
			case "purple":
				foreach(object id in pair.Value){
					EquipVO vo = MoreUtil.getVoById(id.ToString()) as EquipVO ;
					// Only equipment matching the player's career is kept, bucketed by use_lvl.
					if(vo.career == PlayerData.getInstance().data.career){
						if(!tempList[0].voDic.ContainsKey(vo.use_lvl))tempList[0].voDic[vo.use_lvl] = new List<ToolVO>();
						tempList[0].voDic[vo.use_lvl].Add(vo);
					}
				}
				break;
			case "jewel":
				for(int i = 0; i < pair.Value.Count;i++){
					PropsVO vo = MoreUtil.getVoById(pair.Value[i].ToString()) as PropsVO ;
					// Jewels and props have no level grouping, so they all go under key 0.
					if(!tempList[1].voDic.ContainsKey(0))tempList[1].voDic[0] = new List<ToolVO>();
					tempList[1].voDic[0].Add(vo);
				}
				break;
			case "prop":
				for(int i = 0; i < pair.Value.Count;i++){
					PropsVO vo = MoreUtil.getVoById(pair.Value[i].ToString()) as PropsVO ;
					if(!tempList[2].voDic.ContainsKey(0))tempList[2].voDic[0] = new List<ToolVO>();
					tempList[2].voDic[0].Add(vo);
				}
				break;

			}
		}
		// Ceiling division of the largest group: counts 13, 4 and 7 give (13+5)/6 = 3 rows; no
		// items at all gives 0.
		line = (Math.Max(Math.Max(getCount(tempList[0]),getCount(tempList[1])),getCount(tempList[2])) + numPerLine - 1)/numPerLine ;

	}
	
	private void initUI(){
		setBGStyle("cellbg1");
		setSize(718 ,562);
		
		
		lblTitle = UICreate.createLabel(content, LanUtil.getValue(110424), 343, 22,100,30,20);
		lblTitle.fontSize = 24;
		lblTitle.effectStyle = UILabel.Effect.None;
		lblTitle.depth = 2;
		titleBg = UICreate.createUISprite(content,"titleBg3",390,24);
		titleBg.SetDimensions(314,33);
		titleBg.depth = 1;
		bg = UICreate.createUISprite(content, "defaultBaseboard2", 359, -246);
		bg.SetDimensions(696, 500);

		dragList = new DragList(this.content,new Vector4(130f,-144f,686f,492f),DragList.Horizontal,"dragList");
		dragList.setCell<TreasureListCell>(47+91*line+ 20*(line/2 -1),600,1,1,175f,77 -45*line);
		dragList.setLocation(225,-101,-1);
		dragList.isHorizontalPage = false;
		dragList.setBarVisible(false);
		dragList.depth = getParentDepth() + 1;
		dragList.isNeedToLoadNextData = true;
		
	}
	
	public override void destroy ()
	{
		dragList.dispose();
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("treasure","uiatlas"));
		base.destroy ();
	}
	
	public IEnumerator setData(){
		List<object> list = new List<object>();
		List<object> tempData = new List<object>();
		List<IToolVO> temp = new List<IToolVO>();
		for(int i = 0; i< 3 ; i++) {
			tempData.Add (new TreasureListData());
			(tempData[i] as TreasureListData).voDic =tempList[i].voDic;
			int indent = 0;
			for( int j = i ;j > 0 ;j--) {			
				indent += line - (getCount(tempData[j-1]) + numPerLine - 1)/numPerLine ;
			}
			(tempData[i] as TreasureListData).indent = indent;
			(tempData[i] as TreasureListData).line = (getCount(tempData[i]) + numPerLine - 1)/numPerLine ;	
			(tempData[i] as TreasureListData).type = typeList[i];	
		}
		// Only group 0 goes in as initial data; removing it leaves tempData holding the other two
		// for addNewData.
		list.Add (tempData[0]);
		tempData.Remove(tempData[0]);
		dragList.setListData(list);
		// Waits three frames before appending the remaining groups.
		for(int i = 0; i< 3 ; i++) {
			yield return null;
		}
		dragList.addNewData(tempData);
	}

	/// <summary>
	/// Sums items across all level buckets; the argument is cast to TreasureListData.
	/// </summary>
	int getCount(object listData){
		int count = 0 ;
		foreach(KeyValuePair<int,List<ToolVO>> pair in (listData as TreasureListData).voDic){
			count += pair.Value.Count;
		}
		return count;
	}
	
}
