/*
 * Builds and fills the reward row of the result popup: a caption, an exp icon and number, and an
 * anima icon and number. The owner must set baseDepth and then call CreateSubviews before SetData,
 * which writes into labels that CreateSubviews creates. DestroySubviews cleans the two sprites and
 * drops the label references.
 */
using UnityEngine;

public class AreaResultAward : MonoBehaviour
{
	public int baseDepth = 0;
	private UIAtlasSimpleBg expSprite;
	private UIAtlasSimpleBg animaSprite;
	private UILabel getLabel;
	private UILabel expLabel;
	private UILabel animaLabel;

	public void CreateSubviews ()
	{
		this.expSprite = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("area", "exp"), -68, -5, 1, 1, 0);
		this.expSprite.name = "ExpSprite";
		// Each widget gets the next free depth under this object plus baseDepth, so each one draws
		// above those created before it, and the row sits above the parent's background.
		this.expSprite.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;

		this.animaSprite = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("area", "anima"), 43, -5, 1, 1, 0);
		this.animaSprite.name = "AnimaSprite";
		this.animaSprite.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;

		this.getLabel = UICreate.createLabel (this.gameObject, LanUtil.getValue (101634), -137, -7, 100, 30, 20);
		this.getLabel.name = "GetLabel";
		this.getLabel.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;
		this.getLabel.fontSize = 20;
		this.getLabel.effectStyle = UILabel.Effect.None;
		
		this.expLabel = UICreate.createLabel (this.gameObject, "", -44, -7, 100, 30, 20);
		this.expLabel.name = "ExpLabel";
		this.expLabel.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;
		this.expLabel.fontSize = 22;
		this.expLabel.effectStyle = UILabel.Effect.None;
		
		this.animaLabel = UICreate.createLabel (this.gameObject, "", 60, -7, 100, 30, 20);
		this.animaLabel.name = "AnimaLabel";
		this.animaLabel.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;
		this.animaLabel.fontSize = 22;
		this.animaLabel.effectStyle = UILabel.Effect.None;
	}

	public void SetData (int exp, int anima)
	{
		// NGUI colour markup: [000000] draws the number in black and [-] ends the colour, so 1200
		// becomes "[000000]1200[-]".
		this.expLabel.text = "[000000]" + exp.ToString () + "[-]";
		this.animaLabel.text = "[000000]" + anima.ToString () + "[-]";
	}

	public void DestroySubviews ()
	{
		if (this.expSprite != null)
		{
			this.expSprite.Clean();
			this.expSprite = null;
		}
		if (this.animaSprite != null)
		{
			this.animaSprite.Clean();
			this.animaSprite = null;
		}
		this.expLabel = null;
		this.animaLabel = null;
		this.getLabel = null;
	}
}
