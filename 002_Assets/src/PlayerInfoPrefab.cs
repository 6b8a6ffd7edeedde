/*
 * Player status widget with a fill bar for health and an optional one for energy, plus a lazily
 * created marker sprite. Start either builds the background and health bar or, when isLoadChild is
 * false, finds an existing "playerBlood" child. The static instance points to whichever object ran
 * Start last.
 */
using UnityEngine;

public class PlayerInfoPrefab : MonoBehaviour
{
		
	public UIFilledSprite playerBlood ;
	public UIFilledSprite playerEnergy;

	private int bloodWidth = 68;
	private int energyWidth = 77;
	public long thingId;
	private float currentExp;
	public static PlayerInfoPrefab instance;
	
	public bool isLoadChild = true;
	public UISprite fourocc;
	// Use this for initialization
	void Start ()
	{	
		if(isLoadChild){
			gameObject.name = "PlayerInfoPrefab";
			UISprite bg = UICreate.createUISprite (this.gameObject,"user_bg_s",0,0);
			bg.gameObject.name = "bg";
			bg.depth = -2;
		
			playerBlood = UICreate.createUIFilledSprite(this.gameObject, "playerBlood", 0, 0, null, MyUISettings.atlas2);
			playerBlood.SetDimensions(152,14);
			playerBlood.name = "playerBlood";
			playerBlood.pivot = UIWidget.Pivot.Left;
			playerBlood.transform.localPosition = new Vector3(-38,8,1);
			playerBlood.depth = -1;
			playerBlood.type = UISprite.Type.Filled;
			playerBlood.fillDirection = UISprite.FillDirection.Horizontal;
		}else{
			// The prefab must then already have a child named "playerBlood" with a UIFilledSprite.
			playerBlood = this.transform.Find ("playerBlood").GetComponent<UIFilledSprite>();
		}
		instance = this;
	}
	
	/// <summary>
	/// The marker is created hidden on first use, and every call leaves it shown.
	/// </summary>
	public void setfourstate(int occ){
		if(fourocc == null){
			fourocc = UICreate.createUISprite(this.gameObject, "icon_quan3", -24, 19);
			fourocc.gameObject.name = "fourocc";
			fourocc.depth = -1;
			fourocc.gameObject.SetActive(false);
		}
		fourocc.gameObject.SetActive(true);
	}
	
	public void SetMaxWidth(int blood, int energy) {
		bloodWidth = blood;
	}
	
	public void setValue(double value, double maxValue) {
		if(playerBlood != null){
			// The fill is capped at 1, so 150 of 100 gives a full bar rather than overflowing.
			float a = (float) (value/maxValue);
			playerBlood.fillAmount = Mathf.Min(a,1);
		}
	}
	
	public void SetEnergy(long mp, long maxMp){
		// Start never assigns playerEnergy, so this does nothing unless the field is set from
		// outside.
		if(playerEnergy != null){
			// Casting to float avoids integer division: 30 of 60 gives 0.5 instead of 0.
			float a = (mp / (float)maxMp);
			playerEnergy.fillAmount = Mathf.Min(a,1);
		}
	}
	
	public void forceUpdate(){
		if(playerBlood != null){
			// Widens the bar to 157 while keeping its current height.
			playerBlood.SetDimensions(157,(int)playerBlood.localSize.y);
		}
	}
}
