/*
 * Builds a small corner popup of quick-access buttons. SetOpenData reads a Lua table into the
 * type, position, offset and pivot fields. OnStart then registers a mediator, creates the button
 * container, fills it through UpdateType and places the window, so those fields must be set before
 * OnStart runs to take effect. Types 1, 2, 4 and 5 keep only the function keys that
 * FunctionManager reports as opened and build function buttons from them. Type 3 builds buttons
 * from a fixed pair of activity ids. The mediator is removed on destroy by the same name it was
 * registered with.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 角落的快捷说明面板 
 * 几个特点
 * 1.支持外部设置位置
 * 2.活动面板的按钮内容是动态创建
 * 功能面板的按钮是根据功能开启而创建的
 **/
public class FunctionQuickWindow : HintWindow{
	//按钮始终父节点
	private GameObject btnContainer;
	//快捷任务的类型
	private int type = 0;
	private object param = null;

	//外部控制的参数
	public Vector3 startPos = Vector3.zero;
	private Vector3 offsetPos = Vector3.zero;
	private int pivot = 1;
	
	private FunctionQuickMediator mediator;
	
	protected override void OnStart(){
		isScale = false;
		base.OnStart();
		InitUI();
	}
	private void InitUI(){
		mediator = new FunctionQuickMediator(this,"FunctionQuickMediator");
		AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
		updateReaderQ(3500);
		btnContainer = UICreate.createGameObject(content, 0, 0, 0);
		UpdateType();
		
		// startPos is applied in world space first, then the local position is adjusted: pivot 4
		// moves the window down by h*0.5, and offsetPos plus 17 on y is added last.
		transform.position = startPos;
		Vector3 pos = transform.localPosition;
		if(pivot == 4){
			transform.localPosition = new Vector3(pos.x,pos.y-h*0.5f,0);	
		}
		transform.localPosition += offsetPos + new Vector3(0,17,0);
	}
	
	/// <summary>
	/// A type with no case here leaves the container empty.
	/// </summary>
	private void UpdateType(){
		switch(type){
		case 3://活动快捷按钮
			List<int> actIdList = new List<int>{10100,10213};
			SetActivityButton(actIdList);
			break;
		case 1://功能快捷按钮
			List<string> functList = new List<string>();
			string[] strList = new string[]{"Hook","Supplicate","Shangjin","JingyanFuben"};
			for(int i = 0; i < strList.Length; i++){
				if(FunctionManager.GetInstance().IsOpenedFunction(strList[i])){
					functList.Add(strList[i]);
				}
			}
			SetFunctionButton(functList);
			break;
		case 5://仙玉快捷按钮
			List<string> functList3 = new List<string>();
			string[] strList3 = new string[]{"ReCharge"};
			for(int i = 0; i < strList3.Length; i++){
				if(FunctionManager.GetInstance().IsOpenedFunction(strList3[i])){
					functList3.Add(strList3[i]);
				}
			}
			SetFunctionButton(functList3);
			break;
		case 4://活动/功能快捷按钮
			List<string> functList4 = new List<string>();

			string[] strList4 = new string[]{"ServerRankActivity","Yuling","HappyActivity","HapptyActivityFight","LoginActivity","RankHelper"};
			for(int i = 0; i < strList4.Length; i++){
				if(FunctionManager.GetInstance().IsOpenedFunction(strList4[i])){
					functList4.Add(strList4[i]);
				}
			}
			SetFunctionButton(functList4);
			break;
		case 2://现金通购
			List<string> functList2 = new List<string>();
			string[] strList2 = new string[]{"Exchange","GuildWarehouse","FinishTask"};
			for(int i = 0; i < strList2.Length; i++){
				if(FunctionManager.GetInstance().IsOpenedFunction(strList2[i])){
					functList2.Add(strList2[i]);
				}
			}
			SetFunctionButton(functList2);
			break;
		}
	}


	/// <summary>
	/// 编辑按钮信息
	/// </summary>
	/// <param name="ids">活动id列表</param>
	private void SetActivityButton(List<int> ids){
		int btnH = 46;
		int len = ids.Count;
		// Height grows with the count: two ids give 46*2+20 = 112. Each button sits 46 lower than
		// the one before it.
		setSize(120, btnH*len+20);
		setbg("tips");
		
		for(int i = 0; i < ids.Count; i++){
			var lableTxt = ids[i].ToString();
			Button btn = UICreate.createButton(btnContainer,lableTxt , 0, -btnH*i, 110, 40);
			btn.name = ids[i].ToString();
			btn.onClick = OpenActivityPanel;
			btn.styleName = "ButtonCancel";
		}
		// Shifts the column up by half its span so it is centred: with two buttons, 46*1*0.5 = 23,
		// which puts them at +23 and -23.
		btnContainer.transform.localPosition = new Vector3(0,btnH*(ids.Count-1)*0.5f,0);
	}
	private void OpenActivityPanel(GameObject go){
	}
	
	
	
	/// <summary>
	/// 编辑按钮信息
	/// </summary>
	/// <param name="funcList">功能id列表</param>
	private void SetFunctionButton(List<string> funcList){
		int btnH = 46;
		int len = funcList.Count;
		setSize(120, btnH*len+20);
		setBGStyle("tips");
		
		for(int i = 0; i < funcList.Count; i++){
			var lableTxt = FunctionManager.GetInstance().GetFunctionName(funcList[i]);
			Button btn = UICreate.createButton(btnContainer,lableTxt, 0, -btnH*i, 110, 40);
			// The button name keeps the raw function key, which DoFunction reads back to open the
			// function. The red point is bound to "Quick" plus that key.
			btn.name = funcList[i]+"";
			string name = "Quick"+funcList[i];
			btn.SetRedPointName(name);
			btn.SetRedPointsize(0.8f);
			btn.onClick = DoFunction;
			btn.styleName = "ButtonCancel";
		}
		btnContainer.transform.localPosition = new Vector3(0,btnH*(funcList.Count-1)*0.5f,0);
	}
	private void DoFunction(GameObject go){
		//去执行功能打开
		FunctionManager.GetInstance().DoFunction(go.name,null);
	}
	
	/// <summary>
	/// 设置数据的时候，载入一个类型
	/// </summary>
	/// <param name="data">Data.</param>
	public override void SetOpenData(object data){
		base.SetOpenData(data);
		//载入类型
		LuaInterface.LuaTable table = data as LuaInterface.LuaTable;
		// The table must hold a type entry, because it is parsed without a null check. Every other
		// key is optional and leaves its field unchanged when missing.
		type = int.Parse(table["type"].ToString());
		if(table["pos"] != null){
			startPos = (Vector3)table["pos"];
		}
		// Per-axis keys are read after the whole vector, so each one overrides a single component:
		// pos (1,2,3) with posY 9 gives (1,9,3). The offset keys follow the same rule.
		if(table["posX"] != null){
			startPos.x = float.Parse(table ["posX"].ToString());
		}
		if(table["posY"] != null){
			startPos.y = float.Parse(table ["posY"].ToString());
		}
		if(table["posZ"] != null){
			startPos.z = float.Parse(table ["posZ"].ToString());
		}
		if(table["offsetPos"] != null){
			offsetPos = (Vector3)table["offsetPos"];
		}
		if(table["offsetPosX"] != null){
			offsetPos.x = float.Parse(table ["offsetPosX"].ToString());
		}
		if(table["offsetPosY"] != null){
			offsetPos.y = float.Parse(table ["offsetPosY"].ToString());
		}
		if(table["offsetPosZ"] != null){
			offsetPos.z = float.Parse(table ["offsetPosZ"].ToString());
		}
		if(table["pivot"] != null)pivot = int.Parse(table["pivot"].ToString());
		if(table["param"] != null)param = table["param"];
	}
	public override void destroy(){
		base.destroy();
		AssemblyCSharp.AppFacade.getInstance().RemoveMediator("FunctionQuickMediator");
	}
	
}
