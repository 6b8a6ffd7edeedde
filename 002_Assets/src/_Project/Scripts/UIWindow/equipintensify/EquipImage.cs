/*
 * An equipment icon built on ToolImage: after each value is set it turns off the single-grid
 * display, keeps its level label four depth steps above the base depth, and on Unload empties and
 * hides that label and destroys the effect object and any extra sprite objects it holds.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipImage : ToolImage {
	private UIEffect queipEffect;
	private UILabel qianghuaLvl;
	private List<UISprite> spriteList;
	
	private string effectUrl;
	
	private string str = "";
	
	public bool showEffect = true;
	
	protected override void createChildren(){
		base.createChildren();
	}
	
	protected override void SetValue(IToolVO data){
		base.SetValue(data);
		ShowSingleGrid = false;
	}
	
	public override void setPackImageDepth(int d){
		base.setPackImageDepth(d);
		if(qianghuaLvl!=null) qianghuaLvl.depth = 4+baseDepth;
	}
	
	protected override void Unload()
	{
		base.Unload ();
		
		if(qianghuaLvl!=null){
			qianghuaLvl.text = "";
			qianghuaLvl.gameObject.SetActive(false);
		}
		if(queipEffect!=null){
			Destroy(queipEffect.gameObject);
			queipEffect = null;
		}
		if(spriteList!=null){
			for(int i=0;i<spriteList.Count;i++){
				Destroy(spriteList[i].gameObject);
			}
			// The list is emptied after the loop so it no longer refers to the destroyed objects.
			spriteList.Clear();
		}
	}
	
	public override void Clean(){
		base.Clean();
	}
	
	protected override void clickEquip(){
		base.clickEquip();
	}
}
