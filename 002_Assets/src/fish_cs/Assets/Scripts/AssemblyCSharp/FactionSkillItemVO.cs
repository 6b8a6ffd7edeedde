/*
 * Holds one skill's display and cost data, filled by FactionSkillListItem.updateData.
 */
using UnityEngine;

public class FactionSkillItemVO
{
	public string id = "";
	public string name;

	public int moneyType = 0;

	public int price = 0;

	public int donateCost;

	public int factionLv;

	public string desc;

	public int lv;
	
	public string currDesc;
}
