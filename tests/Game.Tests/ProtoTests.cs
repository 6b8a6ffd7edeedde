using AssemblyCSharp;
using Proto;
using Xunit;

namespace Game.Tests
{
    public class ProtoTests
    {
        [Fact]
        public void RequestAndAnswerRoundTripWithNestedAndRepeatedStructures()
        {
            Proto11400623 request = new Proto11400623();
            request.puton_item_list.Add(new ProtoItem { id = 20101, index = 3, amount = 1, equipment = new ProtoEquip { refine_level = 7, extras_attr = new ProtoEquipPolishStruct() } });
            request.puton_item_list[0].equipment.extras_attr.equip_polish_info.Add(new ProtoEquipPolishAttrInfo { attr_type = 2, cur_value = 40, max_value = 90 });
            request.pack_item_list.Add(new ProtoItem { id = 30001, amount = 99, bind = 1 });
            Proto11400623 sent = MsgUtil.unSerialize(MsgUtil.serialize(request), typeof(Proto11400623)) as Proto11400623;
            Assert.Equal(11400623, sent.getTypeId());
            Assert.Equal(7, sent.puton_item_list[0].equipment.refine_level);
            Assert.Equal(90, sent.puton_item_list[0].equipment.extras_attr.equip_polish_info[0].max_value);
            Assert.Equal(99L, sent.pack_item_list[0].amount);

            PRewardItem reward = new PRewardItem { draw_flag = 2, content = "kill 250" };
            reward.cond.Add(100);
            reward.cond.Add(250);
            reward.reward_set.Add(new ProtoItem { id = 1, amount = 5 });
            Proto51400007 answer = new Proto51400007 { act_detail = new PActTypeItem { act_index = 4, start_tick = 1700000000000L } };
            answer.act_detail.reward_info.Add(reward);
            Proto51400007 got = MsgUtil.unSerialize(MsgUtil.serialize(answer), typeof(Proto51400007)) as Proto51400007;
            Assert.Equal(4, got.act_detail.act_index);
            Assert.Equal(1700000000000L, got.act_detail.start_tick);
            Assert.Equal(new long[] { 100, 250 }, got.act_detail.reward_info[0].cond);
            Assert.Equal("kill 250", got.act_detail.reward_info[0].content);
            Assert.Equal(5L, got.act_detail.reward_info[0].reward_set[0].amount);
        }
    }
}
