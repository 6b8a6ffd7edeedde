using System.Collections.Generic;

public class FashionLevel {
	public int m_Level;//属性等级
	/// <summary>
	/// Both lists have no initializer and stay null until filled.
	/// </summary>
	public List<int> m_attrList;//备选属性，显示用
	public List<int> m_showAttrliat;//用在属性表述中的列表
	public double m_toExl = 0.0f;//累计
}
