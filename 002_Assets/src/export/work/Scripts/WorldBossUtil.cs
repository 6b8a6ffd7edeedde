/*
 * Static helpers for the world boss: stacking skill tips above the boss, walking the player to a
 * fixed point, switching map points and jumping toward the boss. A skill tip takes y slot 150, 115
 * or 90 depending on how many tips are listed. The y values of hidden tips go into pos and are
 * reused, oldest first, before a new slot is computed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Proto;

namespace AssemblyCSharp
{
	public class WorldBossUtil
	{
		public static bool isMoving = false;
		public static Vector2 endPoint = new Vector2(1050,495);//玩家跑到boss出现的地方结束
		public static bool isJumping = false;
		private const float NUM_TEN = 10;
		private static List<ImageAlert> bossSkillEffectList;
		private static List<int> pos;

		public WorldBossUtil (){}

		public static void showBossSkillTip(string id){
			if(bossSkillEffectList == null){
				bossSkillEffectList = new List<ImageAlert>();
				pos = new List<int>();
			}

			// Hidden tips are removed before getPos runs, so their y slots can be reused and the
			// list count reflects only the remaining tips.
			removeSkillTip();

			ImageAlert imgAlert = new ImageAlert();
			imgAlert.create(id,getPos(),150);
			bossSkillEffectList.Add(imgAlert);
		}

		/// <summary>
		/// Example: with no freed slots and one tip still listed, the result is 115; if pos holds
		/// [90, 150], the result is 90 and pos becomes [150].
		/// </summary>
		private static int getPos(){
			int temp;
			if(pos.Count == 0){
				if(bossSkillEffectList.Count == 0){
					temp = 150;
				}else if(bossSkillEffectList.Count == 1){
					temp = 115;
				}else{
					temp = 90;
				}
				
			}else{
				temp = pos[0];
				pos.RemoveAt(0);
			}

			return temp;
		}

		/// <summary>
		/// Each pass of the inner loop removes the first hidden tip it finds and then breaks.
		/// Because the outer loop runs as many times as the list held at the start, every hidden
		/// tip is removed.
		/// </summary>
		private static void removeSkillTip(){
			int len = bossSkillEffectList.Count;
			for(int i=0;i<len;++i){
				int count = bossSkillEffectList.Count;
				for(int j=0;j<count;j++){
					ImageAlert img = bossSkillEffectList[j];

					if(img.isShow == false){
						if(pos.IndexOf(img.y) == -1){
							pos.Add(img.y);
						}

						bossSkillEffectList.Remove(img);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The flag stays true until onMoveFrame sees the player within 20 units of endPoint on
		/// both axes.
		/// </summary>
		public static void checkMoveEnd(){
			isMoving = true;
			FrameTimerManager.getInstance().add(1,0,onMoveFrame);
			GlobalVar.gameWorld.moveTo(endPoint);
		}

		static void onMoveFrame(){
			if((DataUtils.absFloat(endPoint.x - GlobalVar.player._currentPoint.x) < 20) && (DataUtils.absFloat(endPoint.y - GlobalVar.player._currentPoint.y) < 20)){
				FrameTimerManager.getInstance().remove(onMoveFrame);
				isMoving = false;
			}
		}

		/// <summary>
		/// Checks things 100 and 101. A point within 10 units of thing 101 switches with -1; a
		/// point near thing 100, or near neither, switches with 2 and clears isJumping.
		/// </summary>
		public static void changeMpt(Vector3 point){
			ThingPlayer player;
			int index = 0;
			for(int i=0;i<2;++i){
				long id = i + 100;
				player = ThingUtil.getThingById(id);
				if(player != null && DataUtils.absFloat(player._currentPoint.x - point.x) <NUM_TEN && DataUtils.absFloat(player._currentPoint.y - point.y) < NUM_TEN){
					index = i;
					break;
				}
			}

			if(index == 0) {
				FuBenUtil.getInstance().changeMpt(40001,2);
				isJumping = false;
			}else{
				FuBenUtil.getInstance().changeMpt(40001,-1);
			}
		}

		//boss死亡，会自己跳下去
		public static void gotoJump(){
			// A dead player, or a jump already in progress, gets no new jump. isJumping stays set
			// until changeMpt clears it.
			if(GlobalVar.player.isDead || isJumping) return;

			List<ThingPlayer> list = new List<ThingPlayer>();
			long id = 100L;
			ThingPlayer bossT = ThingUtil.getThingById(id);
			if(bossT != null){
				list.Add(bossT);
			}

			if(list.Count == 0) return;
			ThingPlayer player = null;
			if(list.Count > 1){
				player = (UnityEngine.Random.Range(0,1) > 0.5) ? list[0] : list[1];
			}else{
				player = list[0];
			}

			if(player != null){
				isJumping = true;
				// The player moves toward the boss thing in jump mode.
				RolePlayer.getInstance().moveToObject(player,RolePlayer.JUPM);
			}
		}

		public static void checkJump(){
			if(GlobalVar.player != null){
				GlobalVar.player.checkJump();
			}
		}
	}
}
