using System.Collections.Generic;
using LuaInterface;

public class RedPointConditionVO{
	public class ItemVO{
		public string id;
		public int count;
	}
	//红点类型
	public int type;
	//受哪个功能影响
	public string functionOpen;
	//背包里面的名字标识字段
	public string name;
	//依赖
	public string dependentType;
	public object dependentParam;
	//需要的材料
	public List<ItemVO> items = new List<ItemVO>();

	//获取某个物品的数量
	public int GetItemCount(string id){
		// The first entry with a matching id is used, and an unknown id yields 0.
		ItemVO vo = items.Find((i)=>{return i.id == id;});
		if(vo != null)return vo.count;
		else return 0;
	}
	/// <summary>
	/// 检测是否包含某个组成物品
	/// </summary>
	/// <returns><c>true</c>, if item was containsed, <c>false</c> otherwise.</returns>
	/// <param name="id">Identifier.</param>
	public bool ContainItem(string id){
		// An item listed with a count of 0 is reported as not contained.
		return  GetItemCount(id) != 0;

	}


	/// <summary>
	/// 是否满足达成条件
	/// </summary>
	/// <returns><c>true</c>, if pass was ised, <c>false</c> otherwise.</returns>
	public bool IsPass(){
		//需要坐骑认识
		int id;
		if(dependentType == "RideFashion"){
			// The id is read from dependentParam under the key "0".
			id = JsonUtil.getInt(dependentParam,"0");
			RideFashionVO vo = RideManager.GetInstance().GetFashionVO(id);
			if(vo != null )return false;
		}
		//需要goods1 gg2 且gg1可以升级
		else if(dependentType == "RideFashionLevelUp"){
			id = JsonUtil.getInt(dependentParam,"0");
			RideFashionVO vo = RideManager.GetInstance().GetFashionVO(id);
			RideGradeVO gVo =  RideManager.GetInstance().GetGradeVO(id);
			if(vo == null )return false;
			// A fashion already at the grade's max level cannot pass. gVo is used without a null
			// check.
			if(vo.level == gVo.maxLevel)return false;
		}
		// Every listed item needs at least its count in the pack. An empty list passes.
		for(int i = 0; i < items.Count; i++){
			ItemVO item = items[i];
			// The pack count is truncated to int before it is compared.
			int count = (int)PackListUtil.getInstance().getDragInfoVO(item.id,true).counts;
			if(count < item.count){
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// 功能是否开启
	/// </summary>
	/// <returns><c>true</c>, if open was ised, <c>false</c> otherwise.</returns>
	public bool IsOpen(){
		return FunctionManager.GetInstance().IsOpenedFunction(functionOpen);
	}

}
