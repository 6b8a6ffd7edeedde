/*
 * Shows a pop-up when combat power rises. A plus sign and the gain pop out beside the label, then
 * the main number rolls from the old value to the current one, and the window hides itself.
 * getInstance builds the window once, hidden; showChange lays it out and restarts the clock;
 * Update plays the animation while the object is active.
 */
using UnityEngine;

public class ChangeFighting : MonoBehaviour
{
	private const int NUMBER_W = 27;
	private const float totailAddTime = 0.7f;
	private const float totailTime = 0.6f;
	private const float waitTime = 0.5f;
	private static ChangeFighting instance;
	private static UIPanel panel;
	private UISprite background;
	private UISprite sptOperator;
	private UISprite txtZhanLi;
	private NumberImage imgFightingAdd;
	private NumberImage imgFighting;
	private GameObject containerFinghtAdd;
	private int addFighting = 0;
	private int preFighting = 0;
	private int tempFighting = 0;
	private int targetFighting = 0;
	private float curRotaTime = 0f, curTime = 0f;
	private int addNum = 0;
	private bool isRotating = false;
	private int addY = 50;
	private bool isNewValue = false;
	
	/// <summary>
	/// Negative changes are ignored. The start value is derived, not passed: with current power
	/// 1200 and a change of 200, the counter starts at 1000. Call this on the object from
	/// getInstance, which creates the widgets used here.
	/// </summary>
	public void showChange(int changeFight)
	{
		if (changeFight < 0) return;
		this.addFighting = changeFight;
		this.targetFighting = PlayerData.getInstance().data.fighting;
		this.preFighting = targetFighting - addFighting;
		this.isRotating = false;
		this.isNewValue = false;
		this.curRotaTime = 0f;
		this.curTime = 0f;

		// Each width is digit count times digit width, so 12345 with numWidth 20 gives 100. The
		// label moves left by half of that plus its own width, so label and number sit centred.
		int imgW = targetFighting.ToString().Length * imgFighting.numWidth;
		int addW = addFighting.ToString().Length * imgFightingAdd.numWidth;
        txtZhanLi.transform.localPosition = new Vector3(-(imgW + txtZhanLi.width) / 2, 0);
		sptOperator.transform.localPosition = new Vector3(txtZhanLi.transform.localPosition.x + (txtZhanLi.width + sptOperator.width) / 2, addY);
		imgFighting.setLocation((int)(txtZhanLi.transform.localPosition.x + txtZhanLi.width / 2 + imgW), 0, 0);
		imgFightingAdd.setLocation((int)(sptOperator.transform.localPosition.x + addW), addY, 0);
		
		imgFighting.setNum(preFighting, "");
		imgFightingAdd.setNum(addFighting, "");
		// Matches the scale Update computes at time zero (0.5 × 0.9), so the first frame does not
		// jump.
		containerFinghtAdd.transform.localScale = Vector3.one * 0.5f * 0.9f;
		containerFinghtAdd.transform.localPosition = Vector3.zero;
		gameObject.SetActive(true);
		this.curTime = 0;
	}

	void Update()
	{
		curTime += Time.deltaTime;
		// In the first 0.7 s the gain group eases from scale 0.45 to 0.9 and slides to (100, 30).
		// Both values stay clamped afterwards.
		float v = Mathf.SmoothStep(0.5f, 1f, Mathf.Clamp01(curTime /totailAddTime));
		containerFinghtAdd.transform.localScale = Vector3.one * v * 0.9f;
		containerFinghtAdd.transform.localPosition = Vector3.Lerp(Vector3.zero, new Vector3(100f, 30f, 0f), Mathf.Clamp01(curTime / totailAddTime));
		if (curTime < totailAddTime) return;
		// The counter then rolls over 0.6 s. At curTime 1.0 the fraction is 0.5, so a roll from
		// 1000 to 1200 shows 1100.
		tempFighting = (int)Mathf.SmoothStep(preFighting, targetFighting, Mathf.Clamp01((curTime - totailAddTime) / totailTime));
		imgFighting.setNum(tempFighting,"");
		// Hiding the window after 3 s also stops Update until showChange activates it again.
		if(curTime>3)gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		instance = null;
	}

	public static ChangeFighting getInstance()
	{
		if (instance == null)
		{
			instance = UICreate.create<ChangeFighting>(DataUtils.getWindowUIGo, 0, -100, -800);
			instance.name = "ChangeFighting";
			panel = instance.gameObject.AddComponent<UIPanel>();
			panel.depth = 600;
			panel.renderQueue = UIPanel.RenderQueue.StartAt;
			panel.startingRenderQueue = 3720;
            instance.background = UICreate.createUISprite(instance.gameObject, "xgnkq_jd", 0, 0);
			UIEffect ec=UICreate.createEffect(instance.gameObject, UrlManager.ModelPath("GUI_ZLsaoguang", "effects/mainUI"), 
			                                  0, 0, 372, new UIEventListener.VoidDelegate(SetQueue), true);
			instance.containerFinghtAdd = UICreate.createGameObject(instance.gameObject, 0, 0, 0);
            instance.txtZhanLi = UICreate.createUISprite(instance.gameObject, "zlts_zl", 0, 0, null, MyUISettings.number);
			instance.txtZhanLi.depth = 1;
			instance.sptOperator = UICreate.createUISprite(instance.containerFinghtAdd, "zlts_jia", 100, 0, null, MyUISettings.number);
			instance.sptOperator.depth = 1;
			
			instance.imgFighting = UICreate.create<NumberImage>(instance.gameObject, 0, 0, 0);
			instance.imgFighting.prefix = "zlts_";
			instance.imgFighting.numWidth = 20;
			instance.imgFighting.isAlignRight = true;
			instance.imgFightingAdd = UICreate.create<NumberImage>(instance.containerFinghtAdd, 0, 0, 0);
			instance.imgFightingAdd.prefix = "zlts_";
			instance.imgFightingAdd.numWidth = 20;
			instance.imgFightingAdd.isAlignRight = true;
			instance.transform.localScale = Vector3.one;
			instance.gameObject.SetActive(false);
		}
		return instance;
	}
	private static void SetQueue(GameObject go)
	{
		// Queue 3730 is above the panel's starting queue of 3720, so the effect draws after the
		// panel's widgets.
		EffectUtil.SetRenderQueue(go.transform, 3730);
	}
	void OnEnable()
	{
		if (panel != null) panel.depth = 600;
	}
}
