/*
 * Draws one marker on the cross-server map. InitUI stores a 1-based index and an atlas and, when
 * the atlas is set, builds the icon, name plate, player frame with career avatar and local marker,
 * then hides the marker. ToSetData later binds one msg.SingleServer, builds the widgets if they
 * are not yet built, shows the marker and fills it. Clicking any of the three sprites opens
 * SpanMapTip with the bound server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using AssemblyCSharp;

/// <summary>
/// 
/// 天界面上的点
/// 
/// </summary>
public class SpanMapPiece:BasePanel
{
	private UIAtlas uiAtlas = null;
	private GameObject parent = null;
	/// <summary>
	/// Index is 1-based: createUI reads poslist[Index-1], so with nine positions the valid range is
	/// 1 to 9.
	/// </summary>
	private	int Index;
	
	private UIAtlasImage playerAvatarArrow;
	private UISprite playerT;
	private UIAtlasImage playerOcc;

	private UISprite localT;
	private UILabel namelabel;
	private msg.SingleServer mdata;
	public SpanMapPiece()
	{

	}
	

	public void InitUI(int index,UIAtlas atlas)
	{
		Index = index;
		uiAtlas = atlas;
		if(uiAtlas != null)createUI();
	}
	
	/// <summary>
	/// Set at the end of createUI so ToSetData builds the widgets only when InitUI had no atlas.
	/// </summary>
	private bool ishaveload = false;
	private void createUI()
	{
		UISprite icon = UICreate.createUISprite(gameObject,"sjf_icon" + Index,0,0,onButton,uiAtlas);
		icon.depth = 1;
		// Index 1 places the icon at (345,-84) and Index 9 at (278,-249).
		icon.transform.localPosition = (Vector3)poslist[Index-1];
		UIButtonScale scale = icon.gameObject.AddComponent<UIButtonScale>();
		scale.pressed = new Vector3(1.1f, 1.1f, 1.1f);
		scale.hover = new Vector3(1f, 1f, 1f);
		UISprite namebg = UICreate.createUISprite(icon.gameObject,"Map_tittle",0,-45);
		namebg.SetDimensions(210,45);
		namebg.name = "nameBG";
		namebg.depth = 3;

		namelabel = UICreate.createLabelType(namebg.gameObject, "",107 ,0,0,1,1,20);
		namelabel.name = "namelabel";
		namelabel.depth = 4;
		
		playerT = UICreate.createUISprite(icon.gameObject,"sjf_rwk", 90, 28,onButton, uiAtlas);
		playerT.depth = 3;
		this.playerOcc = UICreate.createUIAtlasImage(playerT.gameObject,UrlManager.ModuleAtlasPath("chat" , "102"),0,3,68,68);
		this.playerOcc.name = "playerOcc";
		this.playerOcc.setDepth (4);

		localT = UICreate.createUISprite(icon.gameObject,"sjf_zz",0,88,onButton,uiAtlas);
		localT.depth = 3;
		
		// The marker stays hidden until ToSetData shows it, so pieces never given a server remain
		// invisible.
		gameObject.SetActive(false);
		ishaveload = true;
	}
	
	private void onButton(GameObject go)
	{
		
		// mdata is null until ToSetData has run.
		SpanMapTip.getInstance(mdata);
		
	}
	
	private List<Vector2> poslist = new List<Vector2>()
	{
		new Vector2(345,-84),new Vector2(584,-95),new Vector2(688,-256),new Vector2(133,-82),
		new Vector2(110,-423),new Vector2(44,-223),new Vector2(596,-455),new Vector2(492,-236),new Vector2(278,-249)
	};

	public void ToSetData(msg.SingleServer data)
	{
		this.name = data.psId.ToString();
		 mdata = data;
		if(!ishaveload)
		{
			createUI();
		}
		gameObject.SetActive(true);
		namelabel.text = data.sNm;
		// When CurpsId is 0 the player frame marks the player's own server (ServerConfig.psId),
		// otherwise it marks the server whose psId equals CurpsId.
		if (SpanManager.GetInstance().CurpsId == 0) {
			playerT.gameObject.SetActive (data.psId == ServerConfig.psId);
		} else {
			playerT.gameObject.SetActive (data.psId == SpanManager.GetInstance().CurpsId);
		}
		localT.gameObject.SetActive(data.psId == ServerConfig.psId);
		
		// Replaces the "102" avatar loaded in createUI with the one for the player's occCareer.
		this.playerOcc.Url = UrlManager.ModuleAtlasPath("chat" , PlayerData.getInstance().data.occCareer.ToString());
	}
}
