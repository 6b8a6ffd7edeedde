/*
 * Shared codes for reward and shenfu states, plus four fixed x,y positions.
 */
using UnityEngine;
using AssemblyCSharp;

public class MeleeConst
{
    //奖励状态
    public const int STATE_REWARD_NOT_JOIN = 0;         //未参与
    public const int STATE_REWARD_CAN_GET = 1;          //可领取
    public const int STATE_REWARD_ALREADY_GOT = 2;      //已领取

    //圣妖状态
    public const int STATE_SHENFU_EXIST = 0;         //存在
    /// <summary>
    /// MeleeManager.isShenFuLoop reports true when any entry carries this flag.
    /// </summary>
    public const int STATE_SHENFU_CD = 1;            //倒计时


    /// <summary>
    /// Four rows, each an {x, y} pair read as [row, 0] and [row, 1].
    /// </summary>
    public static readonly int[,] SHENFU_POS = {
                                                  {-260, -163 },
                                                  {-260, -63  },
                                                  {-180, -63  },
                                                  {-180, -163 }
                                              };
}
