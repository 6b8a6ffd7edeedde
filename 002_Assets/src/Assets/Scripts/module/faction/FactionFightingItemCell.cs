/*
 * Draws one four-column ranking row (rank, name, force, score) over a background sprite, filled
 * from either a person or a faction row object. Start creates the labels, so setData must not run
 * before Start; the list cells defer it with Invoke. The row of the current player, or of the
 * player's faction, gets a different color tag.
 */
using UnityEngine;

public class FactionFightingItemCell : MonoBehaviour {
	private UILabel rankText;
	private UILabel nameText;
	private UILabel forceText;
	private UILabel scoreText;
	private UISprite bgImage;
	public FactionFightingItemCell():base(){}
	void Start () {
		gameObject.transform.localScale=Vector3.one;
		if(this.bgImage == null){
			this.bgImage = UICreate.createUISprite (this.gameObject, "defaultBaseboard2",0,0,null,null);
			this.bgImage.depth=0;
			this.bgImage.transform.localPosition=new Vector3(208,-11,0.2f);
			this.bgImage.SetDimensions(450,23);
		}
		
		this.rankText  = UICreate.createLabel(this.gameObject, "", 20, -11, 100, 30, 20);
		this.rankText.name="rankText";
		this.rankText.pivot=UIWidget.Pivot.Center;
		this.rankText.depth=1;
		
		this.nameText  = UICreate.createLabel(this.gameObject, "", 127, -11, 100, 30, 20);
		this.nameText.name="nameText";
		this.nameText.pivot=UIWidget.Pivot.Center;
		this.nameText.depth=1;
		
		this.forceText  = UICreate.createLabel(this.gameObject, "", 255, -11, 100, 30, 20);
		this.forceText.name="forceText";
		this.forceText.pivot=UIWidget.Pivot.Center;
		this.forceText.depth=1;
		
		this.scoreText  = UICreate.createLabel(this.gameObject, "", 380, -11, 100, 30, 20);
		this.scoreText.name="scoreText";
		this.scoreText.pivot=UIWidget.Pivot.Center;
		this.scoreText.depth=1;
	}

	public void setData(object v){
		// Every text is prefixed with a bracketed hex color tag that the label reads as markup;
		// the default tag is swapped for [00ff00] on the player's own row.
		string fontColor = "[044d83]";
		if(v is FactionFightingPersonListItemVO){
			FactionFightingPersonListItemVO personVo = v as FactionFightingPersonListItemVO;
			if(PlayerData.getInstance().data.roleId == personVo.playerId){
				fontColor = "[00ff00]";
			}
			this.rankText.text = fontColor+personVo.rank.ToString();
			this.nameText.text = fontColor+personVo.playerName;
			this.forceText.text = fontColor+personVo.force.ToString();
			this.scoreText.text = fontColor+personVo.score.ToString();
		}else if(v is FactionFightingFactionListItemVO){
			FactionFightingFactionListItemVO factionVo = v as FactionFightingFactionListItemVO;
			if(PlayerData.getInstance().data.factionVo.index == factionVo.factionId){
				fontColor = "[00ff00]";
			}
			this.rankText.text = fontColor+factionVo.rank.ToString();
			this.nameText.text = fontColor+factionVo.leaderName;
			this.forceText.text = fontColor+factionVo.factionForce.ToString();
			this.scoreText.text = fontColor+factionVo.factionScore.ToString();
		}
	}
}
