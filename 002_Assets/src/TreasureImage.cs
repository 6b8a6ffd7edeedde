/*
 * Builds a fayin icon cell once two atlases have loaded. Start requests both atlases. SetData
 * starts a coroutine that, whenever either atlas is still missing, starts a fresh copy of itself
 * and ends, which retries until both are present. It then adds an 84-pixel background sprite and a
 * 66-pixel fayin sprite named by the config id, and keeps a ToolVO built from the same config.
 */
using UnityEngine;
using System.Collections;
using System;
using msg;
using Ionic.Zlib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using AssemblyCSharp;

public class TreasureImage : MonoBehaviour
{
	private UIAtlas boxAtlas;
	private UIAtlas fayinAtlas;
	private ToolVO ItemVO;
	private UISprite itemFayin;
	
	private int x;
	private int y;

	private void Start ()
    {
		// Question marks are removed from the atlas paths before loading; each callback only
		// stores its atlas.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath ("otherToolIcon", "").Replace("?",""), LoadBoxAtlas, null, null, null, 2);
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath ("fayin", "").Replace("?",""), LoadFaYinAtlas, null, null, null, 2);
    }
	private void LoadFaYinAtlas(LoadParam param){
		fayinAtlas = param. uiatlas;
	}
	private void LoadBoxAtlas(LoadParam param){
		boxAtlas = param.uiatlas;
	}
	private IEnumerator SetIcon(FayinConfVO fayinInfo){
		yield return new WaitForSeconds(0.001f);
		if (boxAtlas == null || fayinAtlas == null){
			StartCoroutine(SetIcon(fayinInfo));
			yield break;
		}
		
		UISprite bg = this.gameObject.AddComponent<UISprite>();
        bg.atlas = boxAtlas;
        bg.spriteName = "single_grid";
        bg.depth = 2;
        this.gameObject.name = "FayinItem";
		itemFayin = UICreate.createUISprite(gameObject, fayinInfo.id.ToString(), 0, 0, ClickThisItem, fayinAtlas);
		itemFayin.depth = 3;
		bg.SetDimensions(84, 84);
	    itemFayin.SetDimensions(66, 66);
		
		ItemVO = new ToolVO();
		ItemVO = FayinShowData.ReturnFashTool (fayinInfo,1);
	}
	public  void SetData (FayinConfVO fayinInfo)
    {
        StartCoroutine(SetIcon(fayinInfo));
    }
	
	private void ClickEquipItem(GameObject go){
		ItemDetailUtil.openDetail(PackConfig.cellClickType.NONE,ItemVO);
	}
	
	/// <summary>
	/// Stores the size and runs SetSize half a second later.
	/// </summary>
	public void setBoxCliderSize(int x,int y){
		this.x = x;
		this.y = y;
		Invoke( "SetSize", 0.5f);
	}
	
	public void SetScrol(int x,int y){
		
	}
	
	//点击时触发的事件
	private void ClickThisItem(GameObject go){
		
	}
}
