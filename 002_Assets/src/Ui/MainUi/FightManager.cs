/*
 * Keeps a four-slot list of recent attack records keyed by role id, and remembers the last target
 * passed to checkIsSameXiaoYingLongTarget. A new record replaces the existing record for the same
 * role, or fills the first empty slot. When all slots are full, it overwrites a record more than
 * 5000 ticks old, scanning from the end. Every change compacts the list so filled slots come
 * before empty ones, then sends the UpdateBeAttackedList notification. Records older than 30000
 * ticks are dropped only when checkAttackedListOverTime is called.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
/// <summary>
/// Fight manager.
/// </summary>
public class FightManager
{

	public FightManager()
	{
	}
	/// <summary>
	/// The is cur show xiaoyinglong.
	/// </summary>
	public static bool isCanShowXiaoYingLong = true;
	/// <summary>
	/// The _arr fighted role data.
	/// </summary>
	static List<FightBeAttactedVO> _arrFightedRoleData = new List<FightBeAttactedVO>(
		new FightBeAttactedVO[]{null,null,null,null});
	/// <summary>
	/// Inserts the cur fighted role data.
	/// </summary>
	/// <param name="vo">Fight be attacted vo.</param>
		public static void insertCurFightedRoleData(FightBeAttactedVO vo){
		// A record for a role already in the list replaces that slot.
		int index = getFightAccackedExistIndex(vo.roleData.roleId);
		if(index != -1){

			addAttackedVO(index,vo);
			return;
		}
		// Compaction keeps filled slots first, so a filled last slot means all four are taken. The
		// scan runs from the end and overwrites the first record found that is more than 5000
		// ticks old; if none is that old, vo is dropped.
		if(_arrFightedRoleData[_arrFightedRoleData.Count-1] != null){
			int i = _arrFightedRoleData.Count-1;
			for(;i>=0;i--){
				if(_arrFightedRoleData[i] != null && TimeUtil.getNowTick()-_arrFightedRoleData[i].attackTM > 1000 * 5) {
					addAttackedVO(i,vo);
					break;
				}
			}
		}else {
			// Not full, so the first empty slot is filled.
			for(int i=0; i<_arrFightedRoleData.Count; i++){
				if(_arrFightedRoleData[i] == null) {
					addAttackedVO(i,vo);
					break;
				}
			}
		}
	}

	private static void addAttackedVO(int i,FightBeAttactedVO vo)
	{
		_arrFightedRoleData[i] = vo;
		checkSortAttackedList();
		AppFacade.getInstance().SendNotification("UpdateBeAttackedList");
	}

	private static  bool isAttackedNeedToSort()
	{
		// 99 marks that no empty slot was seen. A sort is needed only when a filled slot follows
		// an empty one: [A,null,B,null] gives 1 and 2, so true; [A,B,null,null] gives 2 and 1, so
		// false.
		int firstIndex = 99;
		int notNullLastIndex = -1;
		for(int i=0; i<_arrFightedRoleData.Count; i++){
			if(_arrFightedRoleData[i] == null) {
				if(firstIndex == 99) firstIndex = i;
			}else {
				notNullLastIndex = i;
			}
		}
		return notNullLastIndex > firstIndex;
	}

	private static void checkSortAttackedList(){
		if(isAttackedNeedToSort()) {
			_arrFightedRoleData.Sort(sortAttackedList);
		}
	
	}

	/// <summary>
	/// Orders filled entries before empty ones and treats any two filled entries as equal.
	/// List.Sort is not stable, so the order among filled records may change.
	/// </summary>
	private static int sortAttackedList(FightBeAttactedVO a,FightBeAttactedVO b)
	{
		if(a != null && b == null) {
			return -1;
		}else if(b != null && a == null) {
			return 1;
		}
		return 0;
	}
	//获取List对应VO的索引
	static int getFightAccackedExistIndex(long id){
		for(int i=0; i<_arrFightedRoleData.Count; i++){
			if(_arrFightedRoleData[i] != null && _arrFightedRoleData[i].roleData != null && _arrFightedRoleData[i].roleData.roleId == id){
				return i;
			}
		}
		return -1;
	}

	public static void checkAttackedListOverTime(){
		bool needToSort = false;
		// Compaction and the notification happen once, and only if at least one record expired.
		for(int i=0; i<_arrFightedRoleData.Count; i++){
			if(_arrFightedRoleData[i] != null && TimeUtil.getNowTick()-_arrFightedRoleData[i].attackTM > 1000*30)
			{
				_arrFightedRoleData[i] = null;
				needToSort = true;
			}
		}
		if(needToSort) {
			checkSortAttackedList();
			AppFacade.getInstance().SendNotification("UpdateBeAttackedList");
		}
	}

	public static void checkToDelFightedRoleWhenExit(long id){
		for(int i=0; i<_arrFightedRoleData.Count; i++){
			// Clears only the first match, which may also be a record with no roleData, then
			// stops.
			if(_arrFightedRoleData[i] != null && (_arrFightedRoleData[i].roleData == null  || _arrFightedRoleData[i].roleData.roleId == id))
			{
				_arrFightedRoleData[i] = null;
				checkSortAttackedList();
				AppFacade.getInstance().SendNotification("UpdateBeAttackedList");
				break;
			}
		}
	}

	public static void delFightedDataByIndex(int index){
		// index must be 0 to 3; other values throw ArgumentOutOfRangeException.
		_arrFightedRoleData[index] = null;
		checkSortAttackedList();
		AppFacade.getInstance().SendNotification("UpdateBeAttackedList");
	}

	public static void resetFightedRoleList()
	{
		for(int i=0; i<_arrFightedRoleData.Count; i++){
			_arrFightedRoleData[i] = null;
		}
		// No compaction is needed, since every slot is now empty.
		AppFacade.getInstance().SendNotification("UpdateBeAttackedList");
	}

	public static List<FightBeAttactedVO> getFightedRoleData()
	{
		// Returns the live list, so changes made by the caller alter this shared state.
		return _arrFightedRoleData;
	}

	public static bool isShowXiaoYingLongBoss(AnimalPlayer boss){
		//小鹰龙
		if(boss.anData.boss == 1 || boss.anData.boss == 2 || boss.anData.boss == 3)
			return true;
		//恶魔岛
		if(boss.anData.boss == 5)
			return true;
		return false;
	}

	private static AnimalPlayer curXiaoYingLongTarget;

	/// <summary>
	/// Returns true only when the stored target has the same roleId; otherwise it stores target and
	/// returns false. Calls with A, A, B give false, true, false.
	/// </summary>
	public static bool checkIsSameXiaoYingLongTarget(AnimalPlayer target){
		if(curXiaoYingLongTarget == null){
			curXiaoYingLongTarget = target;
			return false;
		}

		if(curXiaoYingLongTarget.data.roleId != target.data.roleId)
		{
			curXiaoYingLongTarget = target;
			return false;
		}

		return true;
	}


}
