/*
 * Holds a list of ToolVO items as a plain data container.
 */
using System.Collections.Generic;
using UnityEngine;


public class FirstChargeItem
{
	public List<ToolVO> itemList;
}
