/*
 * Shows a combat-power change with an up or down arrow. The old value and the amount appear first.
 * After a frame-timer delay the number switches to the new total and an effect plays, and after a
 * further delay the window hides. GetInstance builds the widgets once and starts loading two
 * effects asynchronously; ShowChange starts each run, and the two timer callbacks finish it.
 */
using UnityEngine;
using System;
using AssemblyCSharp;

public class ChangeFighting1 : MonoBehaviour
{
	private const int NUMBER_W = 27;
	//fight实例设置
	private static ChangeFighting1 instance;
	private static UIPanel panel;
	private UISprite sptFighting;
	//上升or下降 箭头
	private UISprite sptOperator;
	//当前战斗力
	private NumberImage imgFighting;
	private NumberImage imgChangeFighting;
	//当前变化战斗力
	private float curFighting;

	//添加变更
	private float addFighting;
	private int fighting;

	//设置变化特效
    private string[] effectName = new string[]{"zhanlibianhua", "zhanLi_1_flame"};
	private GameObject[] effect;
	//两秒后消失
    private void OnTimerChangeFighting()
    {
        // Second phase, started by the timer ShowChange queues. The new total replaces the old
        // value, and the arrow is hidden together with the amount parented under it. A 30-tick
        // timer is queued to close the window.
        addFighting = -1f;
        imgFighting.setNum(fighting, "");
        sptOperator.gameObject.SetActive(false);
		
		FrameTimerManager.getInstance().add(30, 1, this.OnFinishChangeFighting, null, -1);
		// Effects load asynchronously, so a slot may still be null here.
		if (this.effect[0] != null)
		{
			this.effect[0].SetActive(true);
		}
    }

    private void OnFinishChangeFighting()
    {
        this.addFighting = 0f;
        // Restores the arrow hidden in the second phase before the window goes away.
        sptOperator.gameObject.SetActive(true);
		if (this.effect[0] != null)
		{
			this.effect[0].SetActive(false);
		}
        base.gameObject.SetActive(false);
    }

    public void ShowChange(int curFight, int changeFight)
    {
		// The sign picks the sprite set: losses use the fd digits and arrow, gains the fu ones.
		// The amount itself is shown as an absolute value.
		imgChangeFighting.prefix = changeFight < 0 ? "fd" : "fu";
		sptOperator.spriteName = changeFight < 0 ? "fd-" : "fu+";
        // Cancelling both pending callbacks lets a new change restart the sequence, so an older
        // timer cannot close it early.
        FrameTimerManager.getInstance().remove(this.OnTimerChangeFighting);
        FrameTimerManager.getInstance().remove(this.OnFinishChangeFighting);
        this.curFighting = curFight;
        imgFighting.setNum(curFight, "");
        // Before the number widget exists, the arrow position is estimated from the digits. For
        // 12345 that is (5-1)*27 = 108, and adding 27 puts the arrow at 135.
        float operatorX = 27f + (imgFighting.IsCreate ? imgFighting.transform.localPosition.x : ((float)(curFight.ToString().Length - 1) * NUMBER_W));
        sptOperator.transform.localPosition = new Vector3(operatorX, 0f, 0f);
        sptOperator.gameObject.SetActive(true);
        imgChangeFighting.setNum(DataUtils.absInt(changeFight), "");
		FrameTimerManager.getInstance().add(60, 1, this.OnTimerChangeFighting, null, -1);
		
		addFighting = changeFight;
		fighting = curFight + changeFight;
		
		base.gameObject.SetActive(true);
		if (this.effect[0] != null)
		{
			this.effect[0].SetActive(false);
		}
    }

    private void OnLoadedEffect(LoadParam param)
    {
        // customParam is the index passed to LoadSceneUnity3d in GetInstance. It picks both the
        // effect name and the array slot.
        int customParam = int.Parse(param.customParam.ToString());
        this.effect[customParam] = Instantiate(param.assetbundle.Load(this.effectName[customParam])) as GameObject;
        this.effect[customParam].transform.parent = base.gameObject.transform;
		
		if (customParam != 0)
		{
		}
		else
		{
			// Effect 0 is flipped 180° about X, stretched 1.5 on Y and kept hidden until the
			// second phase. Effect 1 falls through to the settings below and stays active.
			this.effect[customParam].transform.localPosition = new Vector3(88f, -18f, -200f);
			this.effect[customParam].transform.localScale = new Vector3(1f, 1.5f, 1f);
			this.effect[customParam].transform.localEulerAngles = new Vector3(180f, 0f, 0f);
			this.effect[customParam].SetActive(false);
			return;
		}
		this.effect[customParam].transform.localPosition = new Vector3(-100f, 15f, 0f);
		this.effect[customParam].transform.localScale = Vector3.one;
		this.effect[customParam].transform.localEulerAngles = Vector3.zero;
    }

    private void OnDestroy()
    {
        if (this.effect != null)
        {
            for (int i = 0; i < this.effect.Length; i++)
            {
                UnityEngine.Object.Destroy(this.effect[i]);
                this.effect[i] = null;
                // Releases each bundle by the same path it was loaded with.
                LoadManager.getInstance().removeResource(UrlManager.ModelPath(this.effectName[i],"effects"));
            }
            this.effect = null;
        }
        instance = null;
    }

    public static ChangeFighting1 GetInstance()
    {
        if (instance == null)
        {
            instance = UICreate.create<ChangeFighting1>(DataUtils.getWindowUIGo,-70f, -230, 0f);
            instance.name = "ChangeFighting1";
            panel = instance.gameObject.AddComponent<UIPanel>();
            panel.depth = PopupUtil.z + 5;
            instance.sptFighting = UICreate.createUISprite(instance.gameObject, "fightChange", -70f, 0f);
            instance.imgFighting = UICreate.create<NumberImage>(instance.gameObject, 0f, 0f, 0f);
            instance.sptFighting.SetDimensions(90, 56);
            instance.imgFighting.prefix = "fc";
            instance.imgFighting.numWidth = NUMBER_W;
            instance.sptOperator = UICreate.createUISprite(instance.gameObject, "fu+", 100f, 0f, null, MyUISettings.number);
            instance.imgChangeFighting = UICreate.create<NumberImage>(instance.sptOperator.gameObject, 27f, 0f, 0f);
            instance.imgChangeFighting.prefix = "fu";
            instance.imgChangeFighting.numWidth = NUMBER_W;
            instance.transform.localScale = Vector3.one;

            // The array is allocated before loading starts, so OnLoadedEffect can store each
            // result by index.
            instance.effect = new GameObject[instance.effectName.Length];
            for (int i = 0; i < instance.effectName.Length; i++)
            {
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(instance.effectName[i], "effects"), new LoadRequest.DownCompleteDelegate(instance.OnLoadedEffect), i, null, null, 2);
            }
        }
        return instance;
    }

    void OnEnable()
    {
        if (panel != null)
            panel.depth = PopupUtil.z + 5;
    }
}
