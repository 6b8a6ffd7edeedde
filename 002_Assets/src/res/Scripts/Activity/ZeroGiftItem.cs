/*
 * One selectable zero-gift tab: a sprite button named after its type, with a caption label, that
 * forwards clicks to onSelect.
 */
using UnityEngine;

public class ZeroGiftItem
{
	private GameObject root;
	private int type;
	private UISprite spBtn;
	
	public UIEventListener.VoidDelegate onSelect;

	public ZeroGiftItem (GameObject parent, int type)
	{
		root = parent;
		this.type = type;
		initUI ();
	}

	private void initUI()
	{
		// Type 0 starts with the sprite that isSelect(true) uses, so it begins looking selected;
		// the sprite's name is the type as text.
		spBtn = UICreate.createUISprite (root, type == 0 ? "lylb_Btn2" : "lylb_Btn1", 0, 0, onGet, ActivityManager.GetInstance().actAtlas);
		spBtn.name = type.ToString ();
		//text
		UICreate.createLabelType (spBtn.gameObject, ActivityConfig.getZeroGiftName (type),101,0,0);
	}

	private void onGet(GameObject go)
	{
		// Clicks are ignored while no onSelect is set.
		if(onSelect != null){
			onSelect(go);
		}
	}

	public void isSelect(bool isSel)
	{
		spBtn.spriteName = isSel ? "lylb_Btn2" : "lylb_Btn1";
	}

	public void setPos(Vector2 v){
		spBtn.transform.localPosition = v;
	}

	public GameObject getGO(){
		return spBtn.gameObject;
	}
}
