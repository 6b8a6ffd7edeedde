/*
 * Pairs one piece of equipment with the panel mode its list row shows it in.
 */
using UnityEngine;

public class EquipListData {
	public EquipVO equipVo;
	public HandleType type;
}
