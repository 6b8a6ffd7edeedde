/*
 * Floating skill-name label shown near the local player's avatar. Start builds the background
 * sprite and the label, sets isCreated and plays the stored text. Each Play pops the object in
 * from 2.5x to 1x scale, resets alpha and sets a 1.5 second lifetime. Update enforces that
 * lifetime by deactivating the object.
 */
using UnityEngine;
using System.Collections;

public class SkillTextEffect : MonoBehaviour 
{
	const float LIVE_TIME = 1.5f;
	public string text;
	private UILabel labText;
	private GameObject textContainer;
	private UIWidget wid;
	private float stopTime = 0;
	public bool isCreated = false;

	public void Start()
	{
		wid = gameObject.AddComponent<UIWidget>();
		UISprite textBack = UICreate.createUISprite(gameObject, "jinengpiaozi_bg");
		textContainer = UICreate.createGameObject(gameObject, -10, 18);
		labText = UICreate.createLabelType(textContainer, "",101,0,0,24,155,22);
		labText.spacingY = 5;

		isCreated = true;
		Play(text);
	}

	public void Play(string text)
	{
		if(AssemblyCSharp.GlobalVar.player == null || AssemblyCSharp.GlobalVar.player.avatar == null)
			return;
		Vector3 pos = AssemblyCSharp.GlobalVar.player.avatar.transform.localPosition;
		// Offset (-100,-285,+200) from the player avatar's local position, with the rotation set
		// to TITLE_RATATION.
		transform.localPosition = new Vector3(pos.x - 100 ,pos.y - 285 , pos.z + 200);
		transform.rotation = AssemblyCSharp.Direction2D.TITLE_RATATION;
		this.text = text;
		// Before Start has built labText, Play only stores the text and position. Start later
		// calls Play again with that text.
		if(!isCreated)
			return;

		stopTime = Time.time + LIVE_TIME;
		labText.text = this.text;
		PlayEffect();
	}

	public void OnDestroy()
	{
	}

	public void Update()
	{
		if(!gameObject.activeSelf)
			return;
		// Once the lifetime passes, the object is deactivated. Update then returns early until
		// Play reactivates it.
		if(stopTime < Time.time)
		{
			gameObject.SetActive(false);
		}
	}

	private void DoAlpha()
	{
		Hashtable args = new Hashtable();
		float time = 0.2f;
		float endShow = 1f;
		float startShow = 1;
		float delay = 0f;
		// Tweens a value from startShow to endShow over 0.2s, calling setAlpha by name on each
		// step.
		args = TweenUitl.GetValueArgs(startShow,delay,endShow,time,"setAlpha");
		iTween.ValueTo(gameObject,args);
	}

	private void PlayEffect()
	{
	        
		gameObject.SetActive(true);
		// Running tweens are stopped first so a replay restarts the scale tween from 2.5x.
		TweenUtil.stop(gameObject);

		float showBigScale = 2.5f;
		float showScaleTime = 0.01f;
		float normalScale = 1f;

		transform.localScale = new Vector3(showBigScale, showBigScale, showBigScale);
		Hashtable scale = TweenUitl.GetScaleArgs(new Vector3(normalScale, normalScale,normalScale),showScaleTime,0.06f, iTween.EaseType.linear);
		iTween.ScaleTo(gameObject, scale);
		setAlpha (1);
		DoAlpha ();

	}

	private void StartEffect(object param)
	{
		(param as UILabel).alpha = 1;
	}

	public void setAlpha(float a)
	{
		if(wid == null)
			return;
		wid.alpha = a;
	}
}
