/*
 * Holds arena state in static fields shared across the arena UI, along with helpers to start an
 * automatic fight, place one reused selection frame and run the arena's opening camera sweep.
 * moveCam records the camera position, jumps the camera aside and back, then tweens its depth home
 * while a timer later starts the ready-go. resetCam tweens to that recorded position and then
 * stops iTween and clears GlobalVar.isMovingCam. AreaVo pairs a rank with a data record.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
namespace AssemblyCSharp
{
	public class AreaUtil
	{
		public static int rank = 0;//排行
		public static int fighting = 0;//战力

		public static int sex = 0;
		public static int left_times = 0;
		public static int left_coolTime = 0;
		

		//新增
		public static int anima = 0;
		public static int bind_copper = 0;
		public static int next_time = 0;
		public static bool have_reward = false;
		public static List<object> listData;
		public static int autoRank = 0;
		public static bool isAutoBuy = false;
		public static List<AreaBottomVo> bottomData;
		private static UISprite selectedBg;
		public static DoubleKillVo doubleSkillVo;
		/**开始挑战*/
		public static bool isBeginGame = false;
		/// <summary>
		/// Set by the result popup's button before it opens the settings window.
		/// </summary>
		public static bool haveClickBeStrongButton = false;
		/**领取奖励*/
		public static bool isWin = false;
		public static int addnima;
		public static int addExp;
		public static int resultRank;
		public static int rankChange;
		public static int rankDiff;

		public static void autoFight()
		{
			FuBenUtil.isInArea = true;
			// Sends sFightArea with autoRank as its argument, so autoRank must be set first.
			AreaUtil.isAutoBuy = false;
			AppFacade.getInstance().SendNotification("sFightArea",AreaUtil.autoRank);
		}
		
		public static void showSelectedBg(Transform parent)
		{
			// The frame is created once under the first parent, then moved under each later parent
			// and placed at (-5, -81).
			if(AreaUtil.selectedBg == null)
			{
				AreaUtil.selectedBg = UICreate.createUISprite(parent.gameObject,"frame_xuanzhong",397,-255);
				AreaUtil.selectedBg.depth = 5;
				AreaUtil.selectedBg.SetDimensions(222,414);
			}
			AreaUtil.selectedBg.transform.parent = parent;
			AreaUtil.selectedBg.transform.localPosition = new Vector3(-5,-81,0);
		}
		
		public static void clear(){
			if(AreaUtil.selectedBg != null)
			{
				// Only the reference is dropped, so the next showSelectedBg call creates a new
				// frame.
				AreaUtil.selectedBg = null;
			}
		}
		private static void onShowAllMap()
		{
		}
		//移动镜头
		public static void moveCam()
		{
			// The player point is shifted 50 units along x before updateSceneXY; onOverMoveCam
			// later puts it back at the avatar's position.
			GlobalVar.player._currentPoint = new Vector2(GlobalVar.player.avatar.transform.localPosition.x+50,GlobalVar.player.avatar.transform.localPosition.z);
			GlobalVar.player.updateSceneXY();
			GlobalVar.isMovingCam = true;
			FrameTimerManager.getInstance().add(10,3,onShowAllMap,null,-1);
			camera = CameraControl.Instance.gameObject;
			camX = camera.transform.localPosition.x;
			camY = camera.transform.localPosition.y;
			camZ = camera.transform.localPosition.z;
			float x = camX+350;
			if(GlobalVar.player != null)
			{
				// A player x below 1000 moves the camera 350 to the right, otherwise 350 to the
				// left; for example, camX 200 becomes 550 or -150.
				if(GlobalVar.player._currentPoint.x<1000)
				{
					x = camX+350;
				}else{
					x = camX-350;
				}
			}
			
			float z = camZ-300;
			// z moves 300 back and is held at or above cameraRange.yMin; for example, camZ 100
			// gives -200 unless yMin is larger.
			if(z < SceneRange.cameraRange.yMin) z = SceneRange.cameraRange.yMin;
			//镜头先右移偏一点
			camera.transform.localPosition = new Vector3(x,camY,z);
			
			Hashtable ht = new Hashtable();
			ht.Add("x", x);
			ht.Add("y", camY);
			ht.Add("z", camZ);
			ht.Add("time", 2.5);
			ht.Add("delay", 1.5);
			ht.Add("easetype", iTween.EaseType.easeInExpo);
			// The tween keeps the shifted x and brings only z back to camZ, taking 2.5 seconds
			// after a 1.5-second delay.
			iTween.MoveTo(camera,ht);
			// onOverMoveCam removes its own registration, so it runs once.
			FrameTimerManager.getInstance().add(90,-1,onOverMoveCam,null,-1);
		}
		private static void onOverMoveCam()
		{
			FrameTimerManager.getInstance().remove(onShowAllMap);
			// The ready-go sound and window appear only in the single or double arena scene.
			if(PlayerData.getInstance().data != null && (PlayerData.getInstance().data.sceneId == (int)SCENCE_ID.AREA_SCENE || PlayerData.getInstance().data.sceneId == (int)SCENCE_ID.DOUBLEAREA_SCENE))
			{
				AudioManager.play("readygo",false);
				AreaReadyGo.getInstance().showWindow();
			}
			FrameTimerManager.getInstance().remove(onOverMoveCam);
			GlobalVar.player._currentPoint = new Vector2(GlobalVar.player.avatar.transform.localPosition.x,GlobalVar.player.avatar.transform.localPosition.z);
		}
		public static void resetCam()
		{
			// The tween target is the camX, camY and camZ recorded by moveCam, so resetCam relies
			// on moveCam having run.
			if(camera == null)
			{
				camera = CameraControl.Instance.gameObject;
			}
			float x = camX;
			float y = camY;
			float z = camZ;
			
			Hashtable ht = new Hashtable();
			ht.Add("x", x);
			ht.Add("y", y);
			ht.Add("z", z);
			ht.Add("time", 0.5);
			ht.Add("delay", 0);
			ht.Add("easetype", iTween.EaseType.easeInExpo);
			iTween.MoveTo(camera,ht);
			// removeItweenCam then stops any tween still running on the camera and clears
			// isMovingCam.
			FrameTimerManager.getInstance().add(30,-1,removeItweenCam,null, -1);
		}
		private static void removeItweenCam()
		{
			FrameTimerManager.getInstance().remove(removeItweenCam);
			if(camera == null)
			{
				camera = CameraControl.Instance.gameObject;
			}
			iTween.Stop(camera);
			GlobalVar.isMovingCam = false;
		}
		private static float camX;
		private static float camY;
		private static float camZ;
		private static GameObject camera;
	}
	
	/// <summary>
	/// Pairs a rank with a UsData record, along with an isEmptyData flag.
	/// </summary>
	public class AreaVo{
		public int rank;
		public UsData data = new UsData();
		public bool isEmptyData = false;
	}
}
