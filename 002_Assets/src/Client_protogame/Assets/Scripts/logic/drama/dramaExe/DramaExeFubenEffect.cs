/*
 * Plays a scripted weapon cutscene as a queue of steps: a walk check, a gender-specific weapon-in
 * effect, alternating monster spawns and slash effects, a ring of eight monsters, then a final
 * weapon effect. next pops one step and hands it to a walk, effect-move or spawn action, whose
 * completion returns to onOver. onOver schedules next after the step's delay, or on an empty queue
 * kills the monsters and tears the scene down. The first effectMove step shows a dark mask and a
 * scrolling word image before it runs. A skip button clears the queue and jumps to the teardown.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;



public class DramaExeFubenEffect
{
	public Proto80400906 data;
	private UIPanel clip;
	private UISprite mask;
	private Image wordImg;
	private Button overBtn;
	/// <summary>
	/// Subtracted from step points, e.g. (778,616) becomes (1513,1196).
	/// </summary>
	private Vector3 offset = new Vector3 (-735, -580, 0);
	/// <summary>
	/// Each entry's x,y is a tile and z is passed as facing; index i gives thing id 50001+i, so ids
	/// run 50001 to 50008.
	/// </summary>
	private List<Vector3> lst = new List<Vector3>(){
		new Vector3(622, 894, 135), new Vector3(500,776,180), new Vector3(597, 645, -135), new Vector3(784, 610, -90), new Vector3(925, 668, -45),new Vector3(1042,776, 0),
		new Vector3(784, 981, 45), new Vector3(931, 850, 90)
	};
	
	private List<DramaExeVO> lstExe;
	/// <summary>
	/// move lowers this by 2 per tick; showWord runs 206 ticks, taking it from 412 to 0.
	/// </summary>
	private int _x = 412;
	private DramaExeWalk exe;
	/// <summary>
	/// The step last popped; onOver reads its delay and onSkip disposes it.
	/// </summary>
	public DramaExeVO current;
	
	public void start()
	{
		GameObject goAnchor = DataUtils.getUIRootCamera.transform.Find ("Anchor").gameObject;
		Vector3 vec = MainPanel.topRight.transform.localPosition;
		overBtn = UICreate.createButton (goAnchor.transform.parent.gameObject, "", (int)vec.x - 100, (int)vec.y - 100, 154, 56);
		overBtn.name = "over";
		overBtn.setDepth (5);
		overBtn.onClick = onSkip;
		overBtn.atlas = MyUISettings.atlas2;
		overBtn.styleName = "skipButton";
		overBtn.setSize (72, 72);
		
		
		lstExe = new List<DramaExeVO> ();
		DramaExeVO vo = new DramaExeVO ();
		vo.exeType = "checkWalk";
		vo.point = new Vector3 (778, 777);
		lstExe.Add (vo);

		vo = new DramaExeVO();
		vo.exeType = "effectMove";
		vo.point = new Vector2(778, 616);
		vo.targetPoint = vo.point;
		// Gender 1 picks the nan_ effect, anything else the nv_ one.
		if(PlayerData.getInstance().data.gender == 1)
			vo.cid = "nan_WP_IN";
		else
			vo.cid = "nv_WP_IN";
		vo.step = 1;
		vo.delay = 1.5f;
		vo.destroyDelay = 3f;
		vo.effectCategory = "effects";
		lstExe.Add (vo);
		
		// The three single spawns all use index 0, so each gets thing id 50001.
		generateMonster (new Vector3(500,776,180), 0);
		// generateMonster appends, so the last element is the spawn just added.
		lstExe [lstExe.Count - 1].delay = 0.3f;
		
		vo = new DramaExeVO();
		vo.exeType = "effectMove";
		vo.point = new Vector2(820, 333);
		vo.targetPoint = vo.point;
		vo.cid = "nan_nv_cut";
		vo.step = 1;
		vo.delay = 0.3f;
		vo.rotation = new Vector3(0, 0, -45);
		vo.destroyDelay = 3f;
		vo.effectCategory = "effects";
		lstExe.Add (vo);
		
		generateMonster (new Vector3(767,962,-90), 0);
		lstExe [lstExe.Count - 1].delay = 0.3f;
		
		vo = new DramaExeVO();
		vo.exeType = "effectMove";
		vo.point = new Vector2(567, 1059);
		vo.targetPoint = vo.point;
		vo.cid = "nan_nv_cut";
		vo.step = 1;
		vo.delay = 0.3f;
		vo.rotation = new Vector3(0, 0, -45);
		vo.destroyDelay = 3f;
		vo.effectCategory = "effects";
		lstExe.Add (vo);
		
		generateMonster (new Vector3(1042,776,0), 0);
		lstExe [lstExe.Count - 1].delay = 0.3f;
		
		vo = new DramaExeVO();
		vo.exeType = "effectMove";
		vo.point = new Vector2(927, 776);
		vo.targetPoint = vo.point;
		vo.cid = "nan_nv_cut";
		vo.step = 1;
		vo.delay = 0.3f;
		vo.rotation = new Vector3(0, 0, -45);
		vo.destroyDelay = 3f;
		vo.effectCategory = "effects";
		lstExe.Add (vo);
		
		for (int i = 0; i < lst.Count; i++) {
			generateMonster (lst [i], i);
		}
		// Only the last ring monster gets a delay; the other seven have delay 0, so each goes on
		// as soon as it completes.
		lstExe [lstExe.Count - 1].delay = 0.5f;
		
		vo = new DramaExeVO();
		vo.exeType = "effectMove";
		vo.point = new Vector2(777, 658);
		vo.targetPoint = vo.point;
		if(PlayerData.getInstance().data.gender == 1)
			vo.cid = "nan_wuQi_HD";
		else
			vo.cid = "nv_wuQi_HD";
		vo.step = 1;
		vo.rotation = new Vector3(0, 0, -180);
		vo.destroyDelay = 5f;
		vo.effectCategory = "effects";
		// Has no delay and is the final step, so onOver sees an empty queue after it.
		lstExe.Add (vo);

		next ();
	}
	
	private void move()
	{
		clip.clipOffset = new Vector2 (_x -= 2, 0);
	}
	
	private void moveOver()
	{
		FrameTimerManager.getInstance ().add (60, 1, next);
	}
	
	private void onOver(GameObject g)
	{
		// With the queue empty, the weapon effect moves to (777,658,300) minus offset, i.e.
		// (1512,1238,300). dead runs after 30 ticks and over after 180.
		if (lstExe != null && lstExe.Count == 0) {
			if (UnityEngine.GameObject.Find ("effect_" + current.cid) != null)
				UnityEngine.GameObject.Find ("effect_" + current.cid).transform.localPosition = new Vector3 (777, 658, 300) - offset;
			FrameTimerManager.getInstance ().add (180, 1, over);
			FrameTimerManager.getInstance().add(30, 1, dead);
		}
		// delay is multiplied by 30 to give a tick count: 0.3 gives 9, 0.5 gives 15 and 1.5 gives
		// 45.
		if(current.delay != 0)
			FrameTimerManager.getInstance().add((int)(current.delay * 30), 1, next);
		else
			next ();
	}
	
	private void next()
	{
		// lstExe is null after a skip, so late callbacks do nothing.
		if(lstExe == null || lstExe.Count == 0)
			return;
		DramaExeVO vo = lstExe [0];
		current = vo;
		lstExe.RemoveAt (0);
		// The first effectMove pass only sets up the mask and re-queues the step, so the offset is
		// skipped here to avoid subtracting it twice.
		if(vo.exeType == "effectMove" && mask == null)
		{
		}
		else
		{
			if(vo.point != Vector3.zero) vo.point = vo.point - offset;
			if(vo.targetPoint != Vector2.zero) vo.targetPoint = new Vector2(vo.targetPoint.x - offset.x, vo.targetPoint.y - offset.y);
		}
		if (vo.exeType == "checkWalk") {
			exe = new DramaExeWalk ();
			exe.data = vo;
			exe.onOver = onOver;
			exe.start ();
			// Movement stays locked until over restores canMove.
			DramaControl.getInstance ().canMove = false;
			HookControl.Instance.Stop ();
			AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
		} else if (vo.exeType == "effectMove") {
			// Builds the mask and starts showWord, then puts the same step back at the front;
			// showWord's completion calls next, which pops it again with mask now set.
			if (mask == null) {
				mask = UICreate.createUISprite (DataUtils.getThingGo, "black_bg");
				mask.gameObject.AddComponent<UIPanel> ();
				mask.transform.localPosition = new Vector3 (1500, 1300, 100);
				mask.SetDimensions (2000, 2000);
				mask.alpha = 0.5f;
				showWord ();
				lstExe.Insert(0, vo);
			} else {
				new DramaExeEffectMove () {
					data = vo, onOver = onOver
				}.start ();
				// Player and pet avatars stay hidden until over reactivates them.
				GlobalVar.player.avatar.SetActive(false);
				if(GlobalVar.player.pet != null)
					GlobalVar.player.pet.avatar.SetActive(false);
				if(wordImg != null)
				{
					UnityEngine.Object.Destroy(wordImg.transform.parent.gameObject);
					wordImg = null;
				}
				// Each slash kills thing 50001, the monster spawned just before it.
				if(vo.cid == "nan_nv_cut")
					deadEffect(50001);
			}
		
		} else if (vo.exeType == "generateMonster") {
			new DramaExeGenerateMonster () {
				data = vo, onOver = onOver
			}.start ();
		}
	}
	
	private void generateMonster(Vector3 point, int index = 0)
	{
		DramaExeVO vo = new DramaExeVO ();
		vo.exeType = "generateMonster";
		vo.thingId = 50001 + index;
		vo.cid = "502030001";
		// The point's z component carries the facing direction.
		vo.dir = (int)point.z;
		vo.point = new Vector3(point.x, point.y);
		lstExe.Add (vo);
	}
	
	private void dead()
	{
		for (int i = 0; i < lst.Count; i++) {
			deadEffect (50001 + i);
		}
	}
	
	/// <summary>
	/// Does nothing when the id isn't an existing AnimalPlayer; otherwise marks it dead and injured
	/// as a monster and applies an attack from the player.
	/// </summary>
	private void deadEffect(int id) {
		AnimalPlayer _thing = ThingUtil.getThingById (id) as AnimalPlayer;
		if (_thing == null)
			return;
		ProtoFightInfo fightInfo = new ProtoFightInfo ();
		fightInfo.type = 1;
		_thing.isDead = true;
		_thing.data.kind = AnKind.MONSTER;
		_thing.actionState = ActionState.INJURED;
		AttackVO attackVO = new AttackVO ();
		attackVO.attackPlayer = GlobalVar.player;
		_thing.attacked (attackVO);
	}
	
	private void showWord()
	{
		GameObject go = UICreate.createGameObject (DataUtils.getMainUIGo, 150, 0, 0);
		clip = go.AddComponent<UIPanel> ();
		// The soft-clipped 430x500 region and the shrinking clip offset make the word image scroll
		// into view.
		clip.clipping = UIDrawCall.Clipping.SoftClip;
		clip.clipOffset = new Vector2 (_x, 0);
		clip.baseClipRegion = new Vector4(0, 0, 430, 500);
		
		wordImg = UICreate.create<Image> (go, 0, 0, 0);
		wordImg.Url = UrlManager.GetImagesPath ("fuben/weapon_word.png");
		wordImg.setDepth(50);
		// Calls move 206 times, then next.
		FrameTimerManager.getInstance ().add (1, 206, move, next);
	}
	
	private void over()
	{
		DramaControl.getInstance ().canMove = true;
		GlobalVar.player.avatar.SetActive(true);
		if(GlobalVar.player.pet != null)
			GlobalVar.player.pet.avatar.SetActive(true);
		UnityEngine.Object.Destroy(mask);
		if(wordImg != null)
			UnityEngine.Object.Destroy(wordImg.transform.parent.gameObject);
		if(overBtn != null)
			UnityEngine.Object.Destroy(overBtn.gameObject);
		// Both gender variants are looked up by name, since either one may have been played.
		GameObject go = UnityEngine.GameObject.Find("effect_nan_wuQi_HD");
		if(go != null)
		{
			go.SetActive(false);
		}
		go = UnityEngine.GameObject.Find("effect_nv_wuQi_HD");
		if(go != null)
		{
			go.SetActive(false);
		}
		FrameTimerManager.getInstance ().remove (move);
	}
	
	private void onSkip(GameObject g)
	{
		// Nulling the queue first makes the running step's later onOver skip the teardown, and
		// makes next return.
		lstExe = null;
		if(current is IExeAction)
		{
			(current as IExeAction).dispose();
		}
		dead ();
		over ();
	}
	
	/// <summary>
	/// True only in scene 20301 while FuBenUtil.chapter is 1.
	/// </summary>
	public static bool check()
	{
		if(PlayerData.getInstance().data.sceneId == 20301)
		{
			if(FuBenUtil.chapter == 1)
			{
				return true;
			}
		}
		return false;
	}
}
