/*
 * Holds the client-side state of the open-box activity in one lazily created shared instance.
 * OpenBoxProxy copies each panel-data reply into the public fields and records the last draw
 * result, and the UI reads those fields and tracks its current selection in the remaining fields.
 */
using System;
using System.Collections.Generic;
using Proto;
    public class OpenBoxData
    {
                 public int begin_tick;									//活动开始tick
				 public int end_tick;									//活动结束tick
				 public int left_activity_tick;							//活动结束剩余tick
				 public List<ProtoItem> item_list;								//物品列表
				 public int prize_pool;									//奖池
				 public int gold_times;									//当前价格
				 public int rank;										//玩家排行
				 public int score;										//玩家活动积分
				 public int used_gold;									//玩家开箱总花费
				 public int left_free_times;							//玩家免费开箱剩余次数
				 public int left_free_tick;								//免费开启剩余tick
				 public int attend_score;								//参与奖励积分(7.1)
				 public int per_gold;									//单次开启花费(7.1)
				 public int state;										//当前活动状态，0：未开始，1：正在进行，2：已结束

        public Int32 award_index;//使用物品索要
        public Int32 click_type;//0开箱 1连开
        private static OpenBoxData _instance;
        /// <summary>
        /// The first call creates the instance and sets award_index and click_type to -1, the same
        /// value rGetBox writes when a draw reply carries an error.
        /// </summary>
        public static OpenBoxData getInstance()
        {
            if (_instance == null)
            {
                _instance = new OpenBoxData();
                _instance.award_index = -1;
                _instance.click_type = -1;
            }
            return _instance;
        }

        public Int32 currentSelectedIndex = -1;

        public Int32 currentSelectedImage = -1;

        public OpenBoxCellList currentSelectedIndexCell = null;

        public OpenBoxCellList currentSelectedImageCell = null;
    }
