/*
 * Draws a health bar from two filled sprites over a frame. The front bar jumps to the new ratio at
 * once, while the rear bar slides down to it over 0.4 seconds and trails behind. setValue starts
 * the slide and Update advances it each frame. When the rear bar ends at zero, it is refilled and
 * the whole object is hidden. Unless isMonster is set, the bar also hides itself five seconds
 * after the last change.
 */
using System;
using UnityEngine;



public class ThingBlood : MonoBehaviour
{
	private const float time = 0.4f;
    private string strBlood = "Guaiwu_blood";
	public UIFilledSprite playerBlood;
	public UIFilledSprite playerEnergy;
	private float lastTime;
	private double curValue;
	private double maxValue;

	private bool startTween = false;
	private float ratio;
	//动画结束时的值
	private float endVal;
	//动画开始时的值
	private float startVal;
    public bool isMonster = false;
	// Use this for initialization
	void Start () 
	{
		this.gameObject.name = "ThingBlood";
		UISprite frame = UICreate.createUISprite(gameObject, "Guaiwu_frame", 0, 0, null, null);
		frame.pivot = UIWidget.Pivot.Left;
		frame.transform.localPosition = new Vector3(-54, 0, 0);
		frame.gameObject.name = "bg";
		frame.depth = -2;
		playerBlood = UICreate.createUIFilledSprite(gameObject, strBlood, 0,0,null,
		                                            MyUISettings.atlas2);
		playerBlood.name = "unitBlood";
		playerBlood.pivot = UIWidget.Pivot.Left;
		playerBlood.transform.localPosition=new Vector3(-53,0,1);
		playerBlood.depth = 1;
		playerBlood.type = UISprite.Type.Filled;
		playerBlood.fillDirection=UISprite.FillDirection.Horizontal;
		
		playerEnergy = UICreate.createUIFilledSprite(gameObject,"Guaiwu_blood2",0,0,null,MyUISettings.atlas2);
		playerEnergy.name = "Guaiwu_blood2";
		playerEnergy.pivot = UIWidget.Pivot.Left;
		playerEnergy.transform.localPosition=new Vector3(-53,0,1);
		playerEnergy.depth = -1;
		playerEnergy.type = UISprite.Type.Filled;
		playerEnergy.fillDirection=UISprite.FillDirection.Horizontal;

		// setValue may have run before Start created the sprites. Setting curValue to NaN defeats
		// setValue's unchanged-value check, because NaN equals nothing, so the stored value is
		// reapplied to the new bars.
		if (maxValue != 0) {
			double storedValue = curValue;
			curValue = double.NaN;
			setValue (storedValue, maxValue);
		}
	}
	
	public void setValue(double value,double maxValue){

        // A repeated call with the same numbers returns here, leaving any running slide and the
        // hide countdown untouched.
        if (curValue == value && this.maxValue == maxValue) return;
		curValue = value;
		this.maxValue = maxValue;
		startTween = false;
        // Reactivates an object that Update or Oncomplete hid, and the reset of lastTime restarts
        // the five-second hide countdown.
        this.gameObject.SetActive(true);
		lastTime = 0f;
		float curVal = (float)(value / maxValue);
        // Ratios above one are clamped, e.g. 120 of 100 fills the bar completely.
        if (curVal > 1f) curVal = 1f;

		if (playerBlood != null) {
			playerBlood.fillAmount = curVal;
		}

		//动画开始
		if (playerEnergy != null&&playerEnergy.fillAmount!=curVal)
		{
			startTween = true;
			endVal = curVal;
			startVal = playerEnergy.fillAmount;
			startTime = 0f;
			// The slide runs at a constant rate per second, e.g. going from 1.0 to 0.5 gives 1.25,
			// so after 0.2 s the rear bar is at 0.75. For a rising value the rate is negative, and
			// Update snaps to the end value on the first frame.
			ratio = (startVal - endVal) / time;
		}
	}

    public void setBloodSpName(string str)
    {
        if (strBlood == str) return;
        strBlood = str;
        if (playerBlood != null)
        {
            playerBlood.spriteName = strBlood;
        }
        else
        {
            // Before Start the sprite does not exist yet. onFrame is registered with the frame
            // timer, applies the name once the sprite exists, and then unregisters itself.
            FrameTimerManager.getInstance().add(1, 0, this.onFrame, null);
        }
        
    }

    private void onFrame()
    {
        if (playerBlood != null)
        {
            playerBlood.spriteName = strBlood;
            FrameTimerManager.getInstance().remove(this.onFrame);
        }

    }



	/// <summary>
	/// 每次更新血条
	/// </summary> 
	private void UpdateNumber(float value)
	{  
		playerEnergy.fillAmount = value ;
	}
	
	/// <summary>
	/// 当tween完成
	/// </summary>
	private void Oncomplete(){
		// When the slide finishes at zero, the rear bar is refilled for the next use and the
		// object is hidden.
		if (playerEnergy.fillAmount==0) {
			playerEnergy.fillAmount = 1;
			this.gameObject.SetActive(false);
		}
	}

	// Update is called once per frame
	private float startTime = 0;
	void Update () {
		if (startTween) {
			startTime += Time.deltaTime;
			float altitude = startVal - ratio * startTime;
			//当动画播放时间大于结束时间 显示动画结束时的值
			if (altitude<endVal)
			{
				altitude = endVal;
				playerEnergy.fillAmount=altitude;
				startTween = false;
				//动画结束
				Oncomplete();
				
			}
			//如果在播放时间之内
			else
			{
				
				playerEnergy.fillAmount=altitude;
			}
		}
        lastTime += Time.deltaTime;
        // Monster bars stay visible. Any other bar hides after more than five seconds without a
        // new value, which also cancels a running slide.
        if (lastTime > 5 && !isMonster)
        {
            lastTime = 0f;
            this.gameObject.SetActive(false);
            startTween = false;
        }
	}
}
