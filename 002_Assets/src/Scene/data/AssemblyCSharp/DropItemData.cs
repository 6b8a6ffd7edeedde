/*
 * Data for an item dropped in the scene: id, amount, type, drop and display type, protection time,
 * owner ids and flags for automatic pickup.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class DropItemData : ThingData
    {
        public bool isAutoPickUp = false;
        public long id;
        public int amount = 1;
        public int type;
        public int dropType;
        public int protectTime;
        public bool isCanAutoDropByTongZi = true;
        /// <summary>
        /// Stays null unless it is assigned from outside this class.
        /// </summary>
        public List<double> ownerId;
        public int displayType;
        /// <summary>
        /// 丢掉物品数据
        /// </summary>
        public DropItemData()
		{
		}
	}
}
