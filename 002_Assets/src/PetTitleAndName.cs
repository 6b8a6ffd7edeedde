/*
 * Shows a pet's nickname, coloured by its aptitude tier, with an optional title sprite beside it.
 * Start loads the aptitude thresholds and builds the label. setTitleAndName can be called before
 * or after Start: if the label does not exist yet, the data is held and applied when initUI runs.
 * setData picks the colour and the title index from thresholds in the grow-up config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
public class PetTitleAndName : MonoBehaviour {
	private UILabel nameLabel;
	private bool isChange = false;
	private UISprite titleSprite;
	private bool isCreated = false;
	private PetData currentPetData = null;
	private string[] nameColor = {"[ffffff]","[07ff01]","[00deff]","[cc00ff]","[ffb400]","[ff0000]"};
	private List<object> growUpData;
	private List<Vector3> titlePosVect3;

	void Start ()
	{
		growUpData = JsonUtil.getMiniObject(MountEvolutionConfig.getGrowUpConfig(),"aptitude") as List<object>;
		initUI();
	}

	private void initUI()
	{
		nameLabel = UICreate.createLabel (this.gameObject,"",0,0,100,30,20);
		nameLabel.name ="nameText";
		nameLabel.depth = 0;
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.transform.localPosition = Vector3.zero;
		nameLabel.transform.localScale = Vector3.one;
		nameLabel.effectStyle = UILabel.Effect.Outline;
		nameLabel.effectColor = Color.black;
		nameLabel.applyGradient = true;
		nameLabel.gradientTop = Color.white;
		isCreated = true;
		// Applies any data that arrived through setTitleAndName before the label existed.
		if (isChange)
		{
			setData();
			isChange = false;
		}
	}

	public void setTitleAndName(PetData data)
	{
		if (data == null) {
			return;
		}
		currentPetData = data;
		if (isCreated)
		{
			setData();
		}
		else
		{
			isChange = true;
		}
	}

	private void setData()
	{
		int titleNum = isHaveTitle(currentPetData.growth_lvl);
		// Scans tiers from highest to lowest, so the first threshold the ability reaches decides
		// the colour; if none is reached, the label text stays as it was.
		for (int i = growUpData.Count-1; i >= 0; --i)
		{
			if (currentPetData.ability >= Convert.ToInt16(growUpData[i]))
			{
				nameLabel.text = nameColor[i]+currentPetData.nickname+"[-]";
				break;
			}
		}
		if (titleNum >= 0)
		{
			if(titlePosVect3 == null) {
				titlePosVect3 = new List<Vector3> ();
				titlePosVect3.Add (new Vector3 (-72, -5, 0));
				titlePosVect3.Add (new Vector3 (-72, -5, 0));
				titlePosVect3.Add (new Vector3 (-72, -5, 0));
				titlePosVect3.Add (new Vector3 (-72, -5, 0));
			}
			// The sprite is created once and then only repositioned and renamed on later updates.
			if(titleSprite == null) {
				titleSprite = UICreate.createUISprite (this.gameObject,"petTitle"+(titleNum+1),0,0,null);
				titleSprite.name = "titleSprite";
				titleSprite.pivot = UIWidget.Pivot.Right;
				titleSprite.transform.localPosition = new Vector3(nameLabel.transform.localPosition.x-nameLabel.width/2+50+1,-5,0);
			}
			else
			{
				titleSprite.transform.localPosition = new Vector3(nameLabel.transform.localPosition.x-nameLabel.width/2+50+1,-5,0);
			}
			// Title indices start at 0 but sprite names at 1, so index 0 shows "petTitle1".
			titleSprite.spriteName = "petTitle"+(titleNum+1);
		}

	}

	/// <summary>
	/// Returns the highest title index, from 3 down to 0, whose "title.N" level the growth level
	/// reaches, or -1 for none.
	/// </summary>
	private int isHaveTitle (int lvl)
	{
		for (int i = 3; i >= 0; --i)
		{
			if (lvl >= JsonUtil.getInt(MountEvolutionConfig.getGrowUpConfig(),"title."+i))
			{
				return i;
			}
		}
		return -1;
	}


}
