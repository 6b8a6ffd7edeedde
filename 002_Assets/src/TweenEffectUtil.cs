/*
 * Turns text-effect config entries into tweens on a GameObject. Each effect kind is a list under
 * its own key (move, scale, alpha, shanguang, moveCurve, randMove), and every entry with a time of
 * 0 is skipped. addNewTween queues position and scale targets on TweenUtil. The do* methods start
 * iTween tweens, drive a FightNumberEffect, or configure a MoveCurveEffect component. GetOvertime
 * adds up delays and times to give a total duration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class TweenEffectUtil {
	/// <summary>
	/// This cache is filled on first use; if the config is not a string-keyed dictionary it stays
	/// null and is looked up again next time.
	/// </summary>
	private static Dictionary<string, object> config = null;
	public static Dictionary<string, object> getConfig() {
		if(config == null){
			config = ConfigManager.getInstance().getMiniJson("text_effect") as Dictionary<string, object>;
		}
		return config;
	}

	public static void addNewTween(GameObject numImg, object retObj) {
		// The absence of a "move" list means no tween is queued.
		List<object> move = JsonUtil.getMiniObject(retObj, "move") as List<object>;
		Vector3 targetPos = Vector3.one;
		Vector3 targetScale = Vector3.one;
		if (move != null) {
			for (int i = 0; i < move.Count; i++) {
				object moveItem = move[i];
				float time = JsonUtil.getFloat(moveItem, "time");
				if (time == 0) {
					continue;
				}
				float delay = JsonUtil.getFloat(moveItem, "delay");
				float movex = JsonUtil.getFloat(moveItem, "x");
				float movey = JsonUtil.getFloat(moveItem, "y");
				float scale = JsonUtil.getFloat(moveItem, "scale");
				// Every processed entry also sets a scale target of scale on all three axes.
				targetScale = Vector3.one * scale;
				int isNgui = JsonUtil.getInt(moveItem, "isNGUI");
				if (isNgui == 1) {
					// When isNGUI is 1, the offsets are multiplied by the UI root's world scale.
					movex *= DataUtils.getUIRootGo.transform.lossyScale.x;
					movey *= DataUtils.getUIRootGo.transform.lossyScale.y;
				}
				// Each target is the object's position at call time plus the offset, with y
				// subtracted so a positive y moves the object down. Entries are not chained: two
				// entries of x 10 both aim 10 from the same starting point.
				targetPos.x = numImg.transform.localPosition.x + movex;
				targetPos.y = numImg.transform.localPosition.y - movey;
				targetPos.z = numImg.transform.localPosition.z;
				TweenUtil.addTween(numImg.gameObject, time, delay, targetPos, null, targetScale);
				// Resetting keeps one entry's targets from leaking into the next.
				targetPos = Vector3.one;
				targetScale = Vector3.one;
			}
		}
	}

	/// <summary>
	/// Entries with time 0 still add their delay. Entries {delay 0.2, time 0.5} and {delay 0, time
	/// 0.3} give 1.0.
	/// </summary>
	public static float GetOvertime(object retObj)
	{
		List<object> move = JsonUtil.getMiniObject(retObj, "move") as List<object>;
		float result = 0f;
		if (move != null) {
			for (int i = 0; i < move.Count; i++) {
				object moveItem = move[i];
				result += JsonUtil.getFloat(moveItem, "delay") + JsonUtil.getFloat(moveItem, "time");
			}
		}
		return result;
	}

	public static void doScale(GameObject numImg, object effectfig) {
		System.Collections.Hashtable paramHash = null;
		object obj = JsonUtil.getMiniObject(effectfig, "scale");
		if(obj != null){
			List<object> scaleList = (List<object>)obj;
			for(int i=0;i<scaleList.Count;i++){
				object scaleItem = scaleList[i];
				// 此处,from只取第一个的
				if(i == 0){
					// Only the first entry's "from" is applied, and it is applied at once, even
					// when that entry's time is 0 and no tween follows.
					float from = JsonUtil.getFloat(scaleItem, "from");
					numImg.transform.localScale = new Vector3(from, from, from);
				}
				float time = JsonUtil.getFloat(scaleItem, "time");
				if(time == 0){
					continue;
				}
				paramHash = new System.Collections.Hashtable();
				float delay = JsonUtil.getFloat(scaleItem, "delay");
				float to = JsonUtil.getFloat(scaleItem, "to");
				// 自定义缩放参数
				paramHash = TweenUitl.GetScaleArgs(new Vector3(to, to, to), delay, time, iTween.EaseType.linear);
				// Each entry starts its own linear iTween scale tween, each with its own delay.
				iTween.ScaleTo(numImg.gameObject, paramHash);
			}
		}
	}

	/// <summary>
	///用于2D文本的闪光颜色变化.
	/// </summary>
	/// <param name="numImg">Number image.</param>
	/// <param name="effectfig">Effectfig.</param>
	public static void doShanGuang(FightNumberEffect numImg, object effectfig)
	{
		System.Collections.Hashtable paramHash = null;
		object obj = JsonUtil.getMiniObject(effectfig, "shanguang");
		if(obj != null){
			List<object> list = (List<object>)obj;
			for(int i=0;i<list.Count;i++){
				object item = list[i];
				float time = JsonUtil.getFloat(item, "time");
				if(time == 0){
					continue;
				}
				paramHash = new System.Collections.Hashtable();
				float delay = JsonUtil.getFloat(item, "delay");
				// Only delay and time are passed; the colour change itself is done by
				// FightNumberEffect.doGraduateColor.
				paramHash.Add("delay", delay);
				paramHash.Add("time", time);
				numImg.doGraduateColor(paramHash);
			}
		}
	}

	public static void doAlpha(GameObject numImg, object effectfig) {
		System.Collections.Hashtable paramHash = null;
		object obj = JsonUtil.getMiniObject(effectfig, "alpha");
		if(obj != null){
			List<object> alphaList = (List<object>)obj;
			for(int i=0;i<alphaList.Count;i++){
				object alphaItem = alphaList[i];
				float time = JsonUtil.getFloat(alphaItem, "time");
				if(time == 0){
					continue;
				}
				paramHash = new System.Collections.Hashtable();
				float delay = JsonUtil.getFloat(alphaItem, "delay");
				float from = JsonUtil.getFloat(alphaItem, "from");
				float to = JsonUtil.getFloat(alphaItem, "to");
				// Each entry tweens a value from "from" to "to", with "setAlpha" as the name
				// handed to GetValueArgs.
				paramHash = TweenUitl.GetValueArgs(from, to, delay, time, "setAlpha");
				iTween.ValueTo(numImg.gameObject, paramHash);
			}
		}
	}

	public static void doMove(GameObject numImg, object effectfig) {
		object obj = JsonUtil.getMiniObject(effectfig, "move");
		if(obj != null){
			List<object> moveList = (List<object>)obj;
			for(int i=0;i<moveList.Count;i++){
				object moveItem = moveList[i];
				float time = JsonUtil.getFloat(moveItem, "time");
				if(time == 0){
					continue;
				}
				float delay = JsonUtil.getFloat(moveItem, "delay");
				float movex = JsonUtil.getFloat(moveItem, "x");
				float movey = JsonUtil.getFloat(moveItem, "y");
				int isNgui = JsonUtil.getInt(moveItem, "isNGUI");
				if(isNgui == 1){
					movex *= DataUtils.getUIRootGo.transform.lossyScale.x;
					movey *= DataUtils.getUIRootGo.transform.lossyScale.y;
				}
				// MoveAdd moves by the offset rather than to a position, so entries add up: two
				// entries of x 10 move 20 in total.
				System.Collections.Hashtable paramHash = iTween.Hash("delay", delay,"time", time, "x", movex, "y", movey);
				string easetype = JsonUtil.getString(moveItem, "easetype");
				// Without an easetype entry, iTween applies its own default easing.
				if(!string.IsNullOrEmpty(easetype)){
					paramHash.Add("easetype", easetype);
				}
				iTween.MoveAdd(numImg.gameObject, paramHash);
			}
		}
	}

	public static void doMoveCurve(GameObject numImg, object effectfig) {
		object obj = JsonUtil.getMiniObject(effectfig, "moveCurve");
		if(obj != null){
			List<object> moveList = (List<object>)obj;
			for(int i=0;i<moveList.Count;i++){
				object moveItem = moveList[i];
				float time = JsonUtil.getFloat(moveItem, "time");
				if(time == 0){
					continue;
				}
				float delay = JsonUtil.getFloat(moveItem, "delay");
				float vx = JsonUtil.getFloat(moveItem, "vx");
				float vy = JsonUtil.getFloat(moveItem, "vy");
				float ax = JsonUtil.getFloat(moveItem, "ax");
				float ay = JsonUtil.getFloat(moveItem, "ay");
				// A single MoveCurveEffect is reused, so with several entries the last one with a
				// non-zero time sets all the values.
				MoveCurveEffect mce = numImg.gameObject.GetComponent<MoveCurveEffect>();
				if(mce == null)
					mce = numImg.gameObject.AddComponent<MoveCurveEffect>();
				mce.vx = vx;
				mce.vy = vy;
				mce.time = time;
				mce.delay = delay;
				mce.ax = ax;
				mce.ay = ay;
			}
		}
	}

	internal static void doMoveTarget(GameObject gameObject, object effectfig, GameObject target = null)
	{
		object obj = JsonUtil.getMiniObject(effectfig, "randMove");
		if(obj != null){
			List<object> list = (List<object>)obj;
			for(int i=0;i<list.Count;i++){
				object item = list[i];
				float time = JsonUtil.getFloat(item, "time");
				if(time == 0){
					continue;
				}
				float delay = JsonUtil.getFloat(item, "delay");
				float movex = gameObject.transform.position.x;
				float movey = gameObject.transform.position.y;
				Vector3 playerScreenPos = GlobalVar.player.avatar.transform.position;
				playerScreenPos = Camera.main.WorldToScreenPoint(playerScreenPos);
				// Without a target, the object's world position minus TextTweenEffect.PosOffset is
				// taken as the point to move away from.
				Vector3 nextShow = gameObject.transform.position - TextTweenEffect.PosOffset;
				if(target != null)
					nextShow = Camera.main.WorldToScreenPoint(target.transform.position);
				float angleOffset = JsonUtil.getFloat(item, "angleOffset");
				int distance = JsonUtil.getInt(item, "distance");
				// The angle runs from the player's screen position to that point. For a point
				// straight to the right, the angle is 0 degrees.
				double angle = System.Math.Atan2(nextShow.y - playerScreenPos.y, nextShow.x - playerScreenPos.x);
				angle = angle * 180 / System.Math.PI;
				// Adds a random deviation of up to plus or minus angleOffset degrees.
				var temp = UnityEngine.Random.Range(-angleOffset,angleOffset); 
				angle += temp;
				// The offset is distance along the chosen angle: at 0 degrees with distance 100 it
				// is x 100, y 0; at 90 degrees it is x 0, y 100.
				movex = float.Parse((System.Math.Cos(angle * System.Math.PI / 180) * distance).ToString());
				movey = float.Parse((System.Math.Sin(angle * System.Math.PI / 180) * distance).ToString());
				// The move is applied in the object's own space.
				System.Collections.Hashtable paramHash = iTween.Hash("delay", delay,"time", time, "x", movex, "y", movey,"space",Space.Self);
				string easetype = JsonUtil.getString(item, "easetype");
				if(!string.IsNullOrEmpty(easetype)){
					paramHash.Add("easetype", easetype);
				}
				iTween.MoveAdd(gameObject, paramHash);
			}
		}
	}
}
