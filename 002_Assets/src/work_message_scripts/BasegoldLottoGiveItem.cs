/*
 * Base popup window that shows a list of reward items, typed by T, over a dimmed backdrop. OnStart
 * builds a close button, title and background images, a name label and an OK button, then calls
 * the InitSubUI hook for subclasses. SetData stores the data and starts a coroutine. The coroutine
 * waits until the UI exists, then calls SetInlyUI, which subclasses extend after the base clears
 * the old item objects. PlayAnimation then scales the items in one at a time, each in its own
 * chained iTween call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class BasegoldLottoGiveItem<T> : BaseTipsWindow
{
	protected List<GameObject> listGo = new List<GameObject>();
	private UISprite blackBG;
	protected SimpleBg bg1;
	protected SimpleBg title;
	protected UILabel itemName;
	protected UILabel titleTxt;
	protected UILabel lab;
	protected int posZ = -300;

	protected int index = 0;
	protected T itemList;
	protected override void OnStart ()
	{
		base.OnStart ();
		initUI ();
	}
	private void GetUIAtlas(LoadParam param)
	{
	}

	protected void initUI()
	{
		blackBG = UICreate.createUISprite (gameObject, "black_bg", 0, 0, null, null);
		blackBG.depth = 0;
		// The backdrop is sized at 1500x1000 at 80% alpha so it covers the window area behind the
		// popup.
		blackBG.SetDimensions (1500, 1000);
		blackBG.color = new Color (1, 1, 1, 0.8f);

		CustomInlayButton backBtn = UICreate.createCustomInlayButton (gameObject, "backBtn", "btn_back", "btn_back", "", 470, 260, BackClick);
		backBtn.depth = 1;
		backBtn.onPress = BackPress;

		title = UICreate.createSimpleBg (gameObject, UrlManager.GetImagesPath ("bg/fayinxunbao2.png"), 0, 180,0, 0);
		title.depth = 2;
		bg1 = UICreate.createSimpleBg (title.gameObject, UrlManager.GetImagesPath ("bg/fayinxunbao1.png"), 0, -160,0, 0);
		bg1.depth = 0;
		// bg1 gets a 2000x1000 box collider, so NGUI treats that whole area as hit-testable.
		bg1.gameObject.AddComponent<BoxCollider> ().size = new Vector2 (2000,1000);

		itemName = UICreate.createLabel (bg1.gameObject, "", 0, 0, 100, 30, 25);
		itemName.pivot = UIWidget.Pivot.Center;
		itemName.transform.localPosition = new Vector2(0,-63);

		Button okBtn = UICreate.createButton(gameObject,LanUtil.getValue( 273002),0, -153,154,56,28);
		okBtn.onClick = BackClick;
		okBtn.name = "okBtn";
		okBtn.styleName = "Button";
		okBtn.enable = true;
		okBtn.setSize(152, 56);
		okBtn.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
		okBtn.FontSize = 25;

		InitSubUI ();
	}
	protected virtual void InitSubUI()
	{

	}
	public virtual void SetData(T data)
	{

		itemList = data;

		StartCoroutine (SetFlyData (data));

	}
	protected IEnumerator SetFlyData(T data)
	{
		// SetData can run before OnStart has called initUI, so this polls with short waits until
		// bg1 exists before touching the UI.
		while (bg1 == null) {
			yield return new WaitForSeconds (0.001f);
		}
		SetInlyUI ();

	}
	protected virtual void SetInlyUI()
	{
		if (listGo != null) {
			foreach (var i in listGo) {
				GameObject.Destroy (i);
			}
			listGo.Clear ();
		}
		// Resetting index makes the next PlayAnimation chain start again from the first item.
		index = 0;
	}
	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		PopupUtil.SetTransparentBgAlpha( 0.7f);
		// Moves the window to the z depth posZ (-300 by default) and keeps its x and y.
		transform.localPosition  = new Vector3(transform.localPosition.x,transform.localPosition.y,posZ);
	}

	protected void PlayAnimation(int count)
	{
		// This is the stop condition for the chain: with count 3, the calls run for index 0, 1 and
		// 2, and the fourth call does nothing.
		if (index < count) {
			GameObject betText = null;

			// Subclasses override SetFlyItemData to supply the object for each index, because the
			// base returns null.
			betText = SetFlyItemData (index);
			Hashtable args = new Hashtable ();
			args.Add ("scale", new Vector3 (1f, 1f, 1f));
			args.Add ("speed", 500f);
			args.Add ("time", 1f);
			args.Add ("delay", 0.1f);
			args.Add ("easeType", iTween.EaseType.easeInOutExpo);
			args.Add ("loopType", iTween.LoopType.none);
			// When the scale tween ends, iTween calls PlayAnimation by name on this gameObject
			// with the same count, which starts the next item.
			args.Add("oncomplete","PlayAnimation");
			args.Add("oncompletetarget",this.gameObject);
			args.Add("oncompleteparams",count);

			iTween.ScaleTo(betText,args);
			index++;
		}
	}
	protected virtual GameObject SetFlyItemData(int index)
	{
		return null;
	}
	protected void reSetUi()
	{
		this.gameObject.transform.localPosition = new Vector3 (0.0f, 0f, posZ);
	}
	private void BackPress(GameObject go,bool state)
	{
		if (state) {
			// Pressing shrinks the button to 0.7 of its current scale, and releasing sets it to
			// Vector3.one rather than the earlier scale.
			go.transform.localScale = go.transform.localScale*0.7f;
		} else {
			go.transform.localScale = Vector3.one;
		}
	}
	protected virtual void BackClick(GameObject go)
	{
		destroy();

	}
	public override void destroy()
	{
		base.destroy ();
	}
}
