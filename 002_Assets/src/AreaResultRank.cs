/*
 * Draws the rank part of the result popup and holds a button that reports clicks to its owner
 * through the OnButtonClick delegate. baseDepth must be set and CreateSubviews run before SetData,
 * because SetData toggles and moves the widgets that CreateSubviews creates. SetData picks one of
 * three layouts from the rank change and the win flag. DestroySubviews cleans the three atlas
 * sprites.
 */
using UnityEngine;

public delegate void OnAreaResultRankBeStrongButtonClickEventHandle ();

public class AreaResultRank : MonoBehaviour
{
	public OnAreaResultRankBeStrongButtonClickEventHandle OnButtonClick;
	public int baseDepth = 0;
	private UIAtlasSimpleBg rankSprite;
	private UIAtlasSimpleBg arrowSprite;
	private UIAtlasSimpleBg beStrong;
	private NumberImage rankImage;
	private NumberImage upImage;

	public void CreateSubviews ()
	{
		//BeStrong
		this.beStrong = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("area", "beStrong"), -58, -4, 1, 1, 0);
		this.beStrong.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;
		// Hidden until SetData picks the layout for an unchanged rank after a loss.
		this.beStrong.gameObject.SetActive(false);
		// The collider gives NGUI something to hit, so UIEventListener's onClick fires for the 63
		// by 73 area.
		BoxCollider bc = this.beStrong.gameObject.AddComponent<BoxCollider> ();
		bc.size = new Vector2 (63, 73);
		UIEventListener.Get (this.beStrong.gameObject).onClick = OnBeStrongButtonDidClick;

		//Success & Fail
		this.rankSprite = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("area", "paiming_win"), -100, 0, 1, 1, 0);
		this.rankSprite.name = "rankSprite";
		this.rankSprite.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;
		
		this.arrowSprite = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("area", "arrow_up"), 40, 0, 1, 1, 0);
		this.arrowSprite.name = "ArrowSprite";
		this.arrowSprite.depth = NGUITools.CalculateNextDepth(this.gameObject)+this.baseDepth;

		// NumberImage widgets take their digit sprites by prefix, y for the rank and g for the
		// change.
		this.rankImage = UICreate.create<NumberImage> (this.gameObject, -68, 0);
		this.rankImage.numWidth = 20;
		this.rankImage.prefix = "y";
		this.rankImage.setDimensions (25, 25);
		this.rankImage.name = "RankImage";
		
		this.upImage = UICreate.create<NumberImage> (this.gameObject, 64, 0);
		this.upImage.numWidth = 20;
		this.upImage.prefix = "g";
		this.upImage.setDimensions (25, 25);
		this.upImage.name = "UpImage";
	}
	
	public void SetData (int rankChange = 0, bool success = false, int rank = 0, int rankdif = 0)
	{
		// With no change, a win shows only the unchanged-rank sprite at the centre, and a loss
		// shows the lose sprite, the current rank at (51, 0) and the button; for example,
		// SetData(0, false, 12) shows the lose sprite and 12.
		if (rankChange == 0) {
			//Hide
			this.arrowSprite.gameObject.SetActive (false);
			this.rankImage.gameObject.SetActive (false);
			this.upImage.gameObject.SetActive (false);
			if (success) {
				this.beStrong.gameObject.SetActive (false);
				this.rankSprite.gameObject.SetActive (true);
				this.rankSprite.Url = UrlManager.ModuleAtlasPath("area", "paiming_bubian");
				this.rankSprite.transform.localPosition = Vector3.zero;
			} else {
				this.beStrong.gameObject.SetActive (true);
				this.rankSprite.gameObject.SetActive (true);
				this.rankImage.gameObject.SetActive (true);
				this.rankSprite.Url = UrlManager.ModuleAtlasPath("area", "paiming_lose");
				this.rankSprite.transform.localPosition = new Vector3 (7, 0, 0);

				this.rankImage.setNum(rank, "");
				this.rankImage.setLocation (51, 0, 0);
				this.rankImage.gameObject.transform.localPosition = new Vector3 (51, 0, 0);
			}


		} else {
			//Display
			this.arrowSprite.gameObject.SetActive (true);
			this.beStrong.gameObject.SetActive (false);
			this.rankImage.gameObject.SetActive (true);
			this.upImage.gameObject.SetActive (true);
			this.rankSprite.gameObject.SetActive (true);

			this.rankSprite.Url = UrlManager.ModuleAtlasPath("area", "paiming_win");
			this.rankSprite.transform.localPosition = new Vector3 (-109, 0, 0);
			this.rankImage.setNum(rank, "");
			this.upImage.setNum(rankdif, "");
		}

	}
	
	public void OnBeStrongButtonDidClick (GameObject obj)
	{
		// With no subscriber, a click does nothing.
		if (this.OnButtonClick != null) {
		
			this.OnButtonClick ();
		}
	}
	public void DestroySubviews ()
	{
		if (this.beStrong != null) {
			this.beStrong.Clean();
			this.beStrong = null;
		}
		if (this.rankSprite != null) {
			this.rankSprite.Clean();
			this.rankSprite = null;
		}
		if (this.arrowSprite != null) {
			this.arrowSprite.Clean();
			this.arrowSprite = null;
		}
	}
}
