/*
 * Builds a temporary speech bubble over a game object picked by ID and schedules its removal.
 * Callers set ID, time and text first. Init then picks the anchor from the first two characters of
 * ID's decimal text. It draws a flipped background sized to the text and hands time and
 * DelayDestroy to the frame timer.
 */
using UnityEngine;
using AssemblyCSharp;

public class SpeakPanel
{
	private GameObject speakObj;
	private ThingPlayer thingPlayer;
	public long ID;
	public int time;
	public string text;
	private bool isGet;
	public void Init()
	{

		// Prefix "50" anchors to a thing's name label. An ID below 10 has one character, and
		// Substring(0,2) throws on it.
		if (ID.ToString().Substring(0,2).Equals("50")) {
			thingPlayer = ThingUtil.getThingById(ID);
			// A missing or not yet initialized thing ends Init with nothing drawn and no timer
			// set.
			if(thingPlayer==null || !thingPlayer.isInitComplete)
				return;
			speakObj = UICreate.createGameObject(thingPlayer.self.transform.Find("root/name/Label").gameObject, 50,-222,0);
		}
		else if(ID.ToString().Substring(0,2).Equals("59"))
		{
			// Prefix "59" takes the avatar of the first buff in EffectManager whose id equals ID.
			for (int i =0; i< EffectManager.getInstance().BufArr.Count; i++) {
				BaseBuff buff = EffectManager.getInstance().BufArr[i];
				if(buff.id==ID)
				{
					speakObj = UICreate.createGameObject(buff.avatar.gameObject, 0, 0, 0);
					speakObj.transform.rotation = Direction2D.TITLE_RATATION;
					break;
				}
			}
		}
		// Any other prefix, or no matching buff, leaves speakObj null and stops here.
		if(speakObj==null)
			return;
		speakObj.AddComponent<UIPanel> ().depth = 2;
		UISprite bg = UICreate.createUISprite(speakObj,"chat_roleFunc_bg", 50, 280);
		bg.transform.localScale = new Vector3(1,-1,1);
		bg.pivot = UIWidget.Pivot.Left;
		bg.transform.localPosition=new Vector3(-80,280);
		UILabel lbl_speak = UICreate.createNormalLabel (speakObj, "[000000]"+text+"[-]",-70,295);
		lbl_speak.overflowMethod = UILabel.Overflow.ResizeHeight;
		lbl_speak.depth = 3;
		lbl_speak.text = "[000000]"+text+"[-]";
		// The width follows the printed text plus 23 units of padding, so it must run after the
		// label text is set.
		bg.SetDimensions((int)lbl_speak.printedSize.x+23, 75);
        FrameTimerManager.getTimer().add(time, 1, DelayDestroy);
	}
	
	void  DelayDestroy()
	{
        FrameTimerManager.getTimer().remove(DelayDestroy);
		Object.Destroy (speakObj);
	}
}
