/*
 * Static entry points that forward player actions to the PlayerProxy stored by init. init must run
 * before any forwarding call, because proxy is used without a null check.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	class PlayerConnect
	{
		static PlayerProxy proxy;

		public static void init(PlayerProxy p){
			proxy = p;
		}
		private static BlockPlayerMove lastBlockMove = new BlockPlayerMove();
		/// <summary>
		/// With near below 0 every move is sent; otherwise a move that BlockPlayerMove.isNear
		/// judges within near of the last sent one is dropped.
		/// </summary>
		public static void sPlayerMove(BlockPlayerMove obj,int near=-1)
		{
			if(near >= 0 && BlockPlayerMove.isNear(lastBlockMove,obj,near)) return;
			lastBlockMove = obj;

			proxy.sPlayerMove(obj);
		}
		/// <summary>
		/// Zeros the stored move in place; SceneEnterCommand calls this on every scene entry.
		/// </summary>
		public static void resetLastBlockMove(){
			lastBlockMove.curX = lastBlockMove.curY = lastBlockMove.desX = lastBlockMove.desY = 0;
		}

		public static void sPlayerAttack(AttackVO data)
		{
            proxy.sPlayerAttack(data);
		}
		public static void sPlayerAttacked( )
		{
			proxy.sPlayerAttacked();
		}

		public static void sMainSkillList()
		{
		}

		public static void sRequestScene()
		{
			proxy.sRequestScene();
		}

		public static void sSkillIndex(int index)
		{
		}
			
		public static void pickUp(long id)
		{
			proxy.pickUp(id);
		}
			
		public static void sUseMedicine(int type, int index = -1)
		{
        }

		// 玩家死亡复活
		public static void sPlayerRevive(int data)
		{
			proxy.sPlayerRevive(data);
            // On melee maps the flag is cleared after this revive, so the prompt shows once until
            // SceneEnterAfterCommand sets it again.
            if (FightManager.isCanShowXiaoYingLong)
            {
                if (FuBenUtil.isMeleeMap())
                {//武道大会
                    FightManager.isCanShowXiaoYingLong = false;
                }
                GameCopyManager.getInstance().showXiaoYinLong();
            }
		}
			
		//进入场景
        public static void sPlayEnterScene(int id)
        {
            proxy.enterScene(id);
        }
			
		public static void AskRushing(long targetID, Vector2 pos)
		{
			proxy.sAskRushing (targetID, pos);
		}
			
			
		public static void GetBossHurtRank (int id)
		{
			proxy.sGetBossRank (id);
		}
			
			
		public static void sjumpDown()
		{
			proxy.sjumpDown();
		}
			
	}
}
