using System;
using System.Collections.Generic;



public class FashionVO : PropsVO {
	public int m_idInt;//时装的id
	public int m_type = 0;//时装类型，衣服：0，武器：1副武器2
	public double m_exl = 0.0f;//激活后增加的属性点数
	public int m_activityCont = 0;//进度条上的数量
	public int m_canActivity = 0;//是否拥有可以激活该时装的条件1为拥有0为不拥有
	public bool m_isClothes = false;//判断时候为激活的时装
	public int m_haveClothes = 0;//拥有的等级时装，判断进度条等级提升和播放特效
	public string m_des = "";//属性表述
	public int m_occu;//时装职业区分
	/// <summary>
	/// m_attrList, m_fashionLevel, m_occuDic and efffects have no initializer and stay null until
	/// assigned.
	/// </summary>
	public List<int> m_attrList;//时装等级属性接口
	public List<FashionLevel> m_fashionLevel;//时装等级
	public Dictionary<String,String> m_occuDic ;//职业对应的物品
	public Dictionary<String,System.Object> efffects;
	public string material;//时装特效名称
}
