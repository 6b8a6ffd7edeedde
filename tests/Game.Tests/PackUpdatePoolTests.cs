using msg;
using Xunit;

namespace Game.Tests
{
    public class PackUpdatePoolTests
    {
        static UpdateItemByUuid update(EquipUpdatePackType optFlag, double itemId, int count)
        {
            UpdateItemByUuid vo = new UpdateItemByUuid();
            vo.optFlag = (int)optFlag;
            vo.item.itemId = itemId;
            vo.item.count = count;
            return vo;
        }

        // The pack updates not yet applied (PackUpdatePool) count an item by UpdateItemByUuid.optFlag as PackProxy reads it
        // (EquipUpdatePackType): added (1) and count grown (4) add, removed (2) and destroyed (5) take away, an update (3) neither.
        [Fact]
        public void PendingPackUpdatesCountAnItemByTheirOperation()
        {
            // The list is static, so it is cleared before and after the test to keep other tests'
            // entries out of the counts.
            PackUpdatePool.packUpdateList.Clear();
            PackUpdatePool.packUpdateList.Add(update(EquipUpdatePackType.add, 201, 5));
            PackUpdatePool.packUpdateList.Add(update(EquipUpdatePackType.chagenTotalCount, 201, 3));
            PackUpdatePool.packUpdateList.Add(update(EquipUpdatePackType.remove, 201, 2));
            PackUpdatePool.packUpdateList.Add(update(EquipUpdatePackType.destroy, 201, 1));
            PackUpdatePool.packUpdateList.Add(update(EquipUpdatePackType.update, 201, 100));
            PackUpdatePool.packUpdateList.Add(update(EquipUpdatePackType.add, 999, 7));

            // 5 + 3 − 2 − 1 = 5 for item 201. The update's 100 counts neither way.
            Assert.Equal(5, PackUpdatePool.GetItemCount("201"));
            // Item 201 gives 5 and item 999 gives 7, for 12.
            Assert.Equal(12, PackUpdatePool.GetItemsCount(new[] { "201", "999" }));
            PackUpdatePool.packUpdateList.Clear();
        }
    }
}
