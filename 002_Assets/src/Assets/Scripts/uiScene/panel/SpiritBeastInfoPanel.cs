/*
 * Side panel for a scene run in numbered waves: it shows a countdown and the current beast's
 * remaining time, and sometimes puts a speech bubble over that beast. setData starts the countdown
 * from the server's seconds and then calls updateBo. onFresh is registered with TimeManager and
 * lowers leftCount on each call. It calls speak once more than 15 calls have passed since
 * lastSpeak. beastCount stores the beast that speak and updateBo use. updateBo swaps per-wave
 * scene effects whose roleIds are offset by 100, and it can schedule go.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SpiritBeastInfoPanel : MonoBehaviour
{
	/// <summary>
	/// Set in the constructor and cleared in OnDestroy.
	/// </summary>
	public static SpiritBeastInfoPanel instance;

	private UILabel lblName;
	private UILabel lblLeftTime;
	private UILabel lblLeftTime2;

	private GameObject speakObj;

	/// <summary>
	/// Comma-separated localized phrases; speak shows one at random.
	/// </summary>
	private string[] speaks = LanUtil.getValue("102644").Split(',');

	private int index;

	private ThingPlayer currentBeast;
	private int leftCount;

	/// <summary>
	/// Last remaining time from beastCount; updateBo shows an alert once while it is positive, then
	/// zeroes it.
	/// </summary>
	private int beastLeftTime=0;
	/// <summary>
	/// The leftCount value at the last speech or reset; onFresh measures the gap from here.
	/// </summary>
	private int lastSpeak = 0;
	private int lastBo =-1;//上一波
	
	/// <summary>
	/// Targets for go, indexed by wave minus 2, so wave 2 uses the first point.
	/// </summary>
	private List<Vector2> hookPoint = new List<Vector2>() {
		new Vector2(5380,2202),
		new Vector2(3528,1091),
		new Vector2(5730,547),
		new Vector2(7410,547),
	};

    public SpiritBeastInfoPanel()
    {
        instance = this;
    }

	// Use this for initialization
	void  Start ()
	{
        UISprite bg = UICreate.createUISprite(this.gameObject, "task_bg", -6, 48);
        bg.SetDimensions(200, 276,1);
        bg.depth = -1;

		UISprite title = UICreate.createUISprite (this.gameObject, "titleBg5", -1, 158);
		title.SetDimensions (216, 31);

		lblName = UICreate.createLabel (this.gameObject, "");
		lblName.pivot = UIWidget.Pivot.Center;
		lblName.transform.localPosition = new Vector3 (0, 158, 0);
		lblName.text = JsonUtil.getString (ConfigManager.getInstance().getMiniJson("scene"), PlayerData.getInstance().data.sceneId + ".name");

		lblLeftTime = UICreate.createLabel (this.gameObject, LanUtil.getValue("102303"), -81, 80);
		lblLeftTime.color = new Color (0x31 / 255f, 0xdd / 255f, 0x65 / 255f);

		lblLeftTime2 = UICreate.createLabel (this.gameObject, "", -81, 35);

		UILabel lbl = UICreate.createLabel (this.gameObject, LanUtil.getValue("102642"), -81, -18);
		lbl.color = new Color (0x31 / 255f, 0xdd / 255f, 0x65 / 255f);
	}

    public void setData(Proto.Proto50400903 data)
    {
		// Setting lastSpeak equal to leftCount puts the first speech 16 ticks later; a zero or
		// negative count never starts the timer.
		leftCount = data.left_sec;
		lastSpeak = leftCount;

		if(leftCount>0)
			TimeManager.add(onFresh);

		OperateAlert.getInstance().show(LanUtil.getValue("102643"));

		updateBo (data.current_wave);
    }


	private void speak()
	{
		if (this.currentBeast == null || currentBeast.self == null)
			return;

		lastSpeak = leftCount;
		// The bubble is built once and then only relabeled. speakOver destroys it after 3 seconds,
		// after which Unity's null check is true and the next speak rebuilds it.
		if (speakObj == null)
		{
			speakObj = UICreate.createGameObject(currentBeast.self.transform.Find("root/name/Label").gameObject, 50,-222,0);
			speakObj.AddComponent<UIPanel>().depth = 2;
			
			UISprite bg = UICreate.createUISprite(speakObj,"chat_roleFunc_bg", 50, 280);
			bg.transform.localScale = new Vector3(1,-1,1);
			bg.SetDimensions(260, 75);
			
			UILabel lbl_speak = UICreate.createNormalLabel (speakObj, "[000000]"+this.speaks[UnityEngine.Random.Range(0,this.speaks.Length)]+"[-]",-70,295);
			lbl_speak.depth = 3;
		}
		else
		{
			// Child 1 is the label, because it was created after the background sprite.
			speakObj.transform.GetChild(1).GetComponent<UILabel>().text = "[000000]" + this.speaks[UnityEngine.Random.Range(0,this.speaks.Length)] + "[-]";
		}
		
        this.Invoke("speakOver", 3);
	}
	
	private void speakOver()
	{
		if(speakObj!=null)
			UnityEngine.Object.Destroy(speakObj);
	}

	public void beastCount(long id,int cid,int left)
	{
		beastLeftTime = left;
		// Formats m:ss; left 125 gives "2:05" and left 600 gives "10:00".
		string leftTime =(left/60)+":"+(left%60>9? left%60+"":"0"+left%60);

		if(lblLeftTime2!=null)
			lblLeftTime2.text = string.Format( LanUtil.getValue("102645") , 
			                                  JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"),cid+".name") , 
			                                  leftTime);

		if(left == 0) 
			OperateAlert.getInstance().show(string.Format(LanUtil.getValue("102646"),JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"),cid+".name"))); 

		// The beast is looked up again on every call, and its name gains a red second line with
		// the time.
		currentBeast = ThingUtil.getThingById(id);
		if(currentBeast!=null)
		   currentBeast.updateDisplayName ( currentBeast.data.nickname + "\n[ff0000]" + leftTime +"[-]");
	}

	// 更新次数及特效
	public void updateBo(int wave)
	{
		// Wave 0 is ignored completely.
		if (wave == 0)
						return;

		// Only a wave above every one seen so far resets lastSpeak and the map; a repeated or
		// lower wave goes straight to the effect step.
		if(wave>lastBo)
		{
			lastSpeak = leftCount;
			lastBo = wave;
            FuBenUtil.getInstance().changeMpt(PlayerData.getInstance().data.sceneId, wave);

			if(beastLeftTime>0)
			{
				beastLeftTime=0;
				if(currentBeast!=null)
					OperateAlert.getInstance().show(string.Format(LanUtil.getValue("102647"),currentBeast.data.nickname));
			}
		}

		List<object> monsters = MapUtil.getEffects(PlayerData.getInstance().data.sceneId) as List<object>;

		// For wave 3, index is 1, the second hookPoint.
		index = wave-2;

		if(GlobalVar.hooking)
			this.Invoke("go",5);

		// Past the last configured entry, the previous wave's effect (roleId 100+wave-2) is
		// removed and nothing is added. Otherwise wave 3, for example, adds roleId 102 from
		// monsters[2].
		if (wave > monsters.Count) {
			ThingUtil.removeThing (100 + wave - 2);
		}else{
			Dictionary<string, object> monster = monsters [wave-1] as Dictionary<string, object>; 
			ScData sc = new ScData ();
			sc.roleId = wave-1+100;
			sc.kind = AnKind.EFFECT;
			sc.category = "sceneEffect";
			sc.srcCid = monster ["src"].ToString ();
			sc.px = int.Parse( monster ["px"].ToString ());
			sc.py = int.Parse ( monster ["py"].ToString ());
			// The configured scale goes into z only.
			sc.scale = new Vector3 (1, 1,float.Parse(monster["scale"].ToString()));
			string trotation = monster ["rotation"].ToString ();
			string[] temp = trotation.Split (',');
			// The rotation text must hold three comma-separated integers.
			sc.rotation = new Vector3 (int.Parse (temp [0]), int.Parse (temp [1]), int.Parse (temp [2]));
			
			ThingUtil.addEffect (sc);

			// Called at once and again after 2 seconds, it removes the previous wave's effect.
			this.removeEffect ();
			this.Invoke ("removeEffect", 2f);
		}
	}

	private void removeEffect()
	{
		// With lastBo 3 this is roleId 101, the effect wave 2 added.
		ThingPlayer tpMonster = ThingUtil.getThingById (100 + lastBo - 2);
		if (tpMonster != null)
			ThingUtil.removeThing (tpMonster.data.roleId);
	}
	
	//坐标点移动
	private void  go ()
	{
		if(index<hookPoint.Count && index>=0)
			GlobalVar.player.moveToObject(hookPoint[index],RolePlayer.SCENE);
	}

    public void  stopTimer()
    {
		TimeManager.remove(onFresh);
	}

	public void  startTimer()
	{
		// Re-registers only while time remains, matching setData.
		if (leftCount > 0) 
	    	TimeManager.add(onFresh);
	}
	
	private void  onFresh()
	{
		leftCount--;
	    if(lblLeftTime==null)
		    return;
		// Pads single-digit seconds: 65 shows "1:05".
		if (leftCount % 60 < 10)
		    lblLeftTime.text = LanUtil.getValue("102303") + string.Format("{0}:{1}", leftCount / 60, "0" + leftCount % 60);
		else
		    lblLeftTime.text = LanUtil.getValue("102303") + string.Format("{0}:{1}", leftCount / 60, leftCount % 60);

		if(leftCount<=0)
			TimeManager.remove(onFresh);

		// Once the countdown passes zero, onFresh stops, so no more speeches come from it.
		if(lastSpeak-leftCount>15)
			speak();
	}
	
	void OnDestroy ()
	{
		instance = null;
		TimeManager.remove (onFresh);
	}
}
