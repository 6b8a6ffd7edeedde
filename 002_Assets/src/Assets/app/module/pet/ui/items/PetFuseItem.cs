/*
 * One slot of a pet fusion panel: it builds its own NGUI widgets in Start, shows a pet's name, two
 * stat labels and three rows of eight star sprites in setData, and blanks everything in resetData.
 * Start must run before setData or resetData, since both use widgets that only Start creates, and
 * Start itself ends by calling resetData so a new slot begins empty. Owners learn of changes
 * through the setCall and removeCall delegates, which receive this slot's id. Clicking the head
 * image clears the slot and sends the "rRemoveFusePet" notification through AppFacade.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class PetFuseItem : MonoBehaviour
{
		private Transform mTrans;
		private Transform mParent;
		private UILabel petNameLabel;
		private UILabel zizhiLabel;
		private UILabel chengchangLabel;
		/// <summary>
		/// NGUI color tags, indexed by the tier that nameColorValue returns, so the pet name is
		/// tinted by its beastAbility.
		/// </summary>
		private string[] nameColor = new string[] { "[ffffff]", "[07ff01]", "[00deff]", "[cc00ff]", "[ffb400]", "ff0000"};
		private UIAtlasSimpleBg line1;
		private UIAtlasSimpleBg line2;
		private UISprite itemBg;
		/// <summary>
		/// Identifier passed to setCall and removeCall so an owner can tell which slot changed.
		/// </summary>
		public int id = 0;
		private UIAtlasImage headImage;
		private UISprite headGrid;
		private Vector3 drapPosition;
		private bool _isLongPress;
		/// <summary>
		/// The pet shown now; resetData sets it back to null.
		/// </summary>
		public PetDetailInfoVO currentVO;
		/// <summary>
		/// Each of the three row lists holds exactly eight stars once Start has run.
		/// </summary>
		private List<UISprite> skyStarList;
		private List<UISprite> landStarList;
		private List<UISprite> lifeStarList;
		private UILabel skySoulText;
		private UILabel landSoulText;
		private UILabel lifeSoulText;
		/// <summary>
		/// True between a setData with a non-null pet and the next resetData.
		/// </summary>
		public bool isHaveValue = false;


		void Awake ()
		{
				mTrans = transform;

		}
		
		// Use this for initialization
		void Start ()
		{
				skyStarList = new List<UISprite> ();
				landStarList = new List<UISprite> ();
				lifeStarList = new List<UISprite> ();
				itemBg = UICreate.createUISprite (gameObject, "defaultBaseboard1", 85, -145, null, null);
				itemBg.SetDimensions (250, 325);

				headGrid = UICreate.createUISprite (this.gameObject, "single_grid", 15, -75, null, null);
				headGrid.SetDimensions (70, 70);
				headGrid.depth = 5;
				headImage = UICreate.createUIAtlasImage (this.gameObject, "", 15, -75, 65, 65);
				headImage.setDepth (6);
				headImage.onClick = removeThis;


				petNameLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				petNameLabel.depth = 1;
				petNameLabel.name = "petNameLabel";
				petNameLabel.text = "";
				petNameLabel.pivot=UIWidget.Pivot.Center;
				petNameLabel.transform.localPosition = new Vector3 (85f, -10, 0);
				zizhiLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				zizhiLabel.depth = 1;
				zizhiLabel.name = "demageLabel";
				zizhiLabel.transform.localPosition = new Vector3 (65f, -60, -1);
				zizhiLabel.text = LanUtil.getValue ("105424");
				chengchangLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				chengchangLabel.depth = 1;
				chengchangLabel.name = "proLabel";
				chengchangLabel.transform.localPosition = new Vector3 (65f, -90, -1);
				chengchangLabel.text = LanUtil.getValue ("105425");
		  
				skySoulText = UICreate.createLabel (this.gameObject, LanUtil.getValue ("105426"), 0, 0, 100, 30, 20);
				skySoulText.name = "skySoulText";
				skySoulText.transform.localPosition = new Vector3 (- 22, - 130, 0);
				
				landSoulText = UICreate.createLabel (this.gameObject, LanUtil.getValue ("105427"), 0, 0, 100, 30, 20);
				landSoulText.transform.localPosition = new Vector3 (-22, -190, 0);
				landSoulText.name = "landSoulText";
				lifeSoulText = UICreate.createLabel (this.gameObject, LanUtil.getValue ("105428"), 0, 0, 100, 30, 20);
				lifeSoulText.transform.localPosition = new Vector3 (-22, -255, 0);
				lifeSoulText.name = "lifeSoulText";
		  
		  
				UISprite pel = UICreate.createUISprite (this.gameObject, "titleBg4", 85, -10, null, null);
				pel.SetDimensions (176, 34);
				pel.type = UISprite.Type.Sliced;
				pel.depth = 1;

				line1 = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("pet", "textbg"), 90, -170, 220, 2, 0f);
				line1.type = UISprite.Type.Sliced;
				line1.depth = 3;
				line2 = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("pet", "textbg"), 90, -232, 220, 2, 0f);
				line2.type = UISprite.Type.Sliced;
				line2.depth = 3;
		  
		  
				// Creates 24 stars and splits them by index into three rows of eight;
				// SetDimensions runs before the position is set because x is computed from
				// star.width, so i = 10 lands in the land row at x = 28 * 2 - 22 = 34, y = -200.
				for (int i = 0; i < 24; i++) {
						UISlicedSprite star = NGUITools.AddWidget<UISlicedSprite> (this.gameObject);
						star.depth = 0;
						star.pivot = UIWidget.Pivot.TopLeft;
						star.name = "Tempfeather" + i;
						star.atlas = MyUISettings.atlas;
						star.spriteName = "iconb_star";
						star.gameObject.SetActive (false);
						star.transform.localScale = new Vector3 (1, 1, 1);
						star.SetDimensions (28, 28);
						if (i < 8) {
								star.transform.localPosition = new Vector3 (star.width * i - 22, -140, -1);
								skyStarList.Add (star);
						}
						if (i >= 8 && i < 16) {
								star.transform.localPosition = new Vector3 (star.width * (i - 8) - 22, -200f, -1);
								landStarList.Add (star);
						}
						if (i >= 16) {
								star.transform.localPosition = new Vector3 (star.width * (i - 16) - 22, -265, -1);
								lifeStarList.Add (star);
						}
				}
				// Resetting here fires removeCall with this id if an owner already assigned it.
				resetData ();
		}
		public delegate void setCallBack(int id);
		public setCallBack setCall;
		/// <summary>
		/// A null pet is ignored and leaves the slot as it was; otherwise setCall is told about the
		/// slot before its labels and stars are filled.
		/// </summary>
		public void setData (PetDetailInfoVO vo)
		{
				if(vo==null)return;
				currentVO = vo;
				headImage.gameObject.SetActive(true);
				if (setCall != null)
					setCall(id);
				line1.gameObject.SetActive(true);
				line2.gameObject.SetActive(true);
				skySoulText.gameObject.SetActive(true);
				landSoulText.gameObject.SetActive(true);
				lifeSoulText.gameObject.SetActive(true);
				// Looks up the pet type's headPortrait number in the pet config and uses it as the
				// icon name in the petIcon atlas.
				int path = JsonUtil.getInt(MountEvolutionConfig.getPetConfig(), vo.petTypeID + ".headPortrait");
				headImage.Url = UrlManager.ModuleAtlasPath ("petIcon", path + "");
				zizhiLabel.text = LanUtil.getValue ("105424") + vo.beastAbility;
				petNameLabel.text = nameColor[nameColorValue(vo.beastAbility)] + vo.petName + "[-]";
				chengchangLabel.text = LanUtil.getValue ("105425") + vo.beastGrowth;
				isHaveValue = true;
				string path2 = "iconb_star";
				// Each row lights soul % 8 stars white and greys the rest, except that a positive
				// multiple of eight lights all eight: skySoul 11 gives 3 white and 5 gray, 16
				// gives 8 white, 0 gives all gray.
				for (int j = 0; j < 8; j++) {
						if (j < vo.skySoul % 8 || (vo.skySoul > 0 && vo.skySoul % 8 == 0)) {
								skyStarList [j].spriteName = path2;
								skyStarList [j].color = Color.white;
						} else {
								skyStarList [j].spriteName = path2;
								skyStarList [j].color = Color.gray;
						}
			     

						if (j < vo.earthSoul % 8 || (vo.earthSoul > 0 && vo.earthSoul % 8 == 0)) {
								landStarList [j].spriteName = path2;
								landStarList [j].color = Color.white;
						} else {
								landStarList [j].spriteName = path2;
								landStarList [j].color = Color.gray;
						}
			     
						if (j < vo.liftSoul % 8 || (vo.liftSoul > 0 && vo.liftSoul % 8 == 0)) {
								lifeStarList [j].spriteName = path2;
								lifeStarList [j].color = Color.white;
						} else {
								lifeStarList [j].spriteName = path2;
								lifeStarList [j].color = Color.gray;
						}
			     
						// Stars are shown only after their color is set, since resetData leaves
						// them all hidden.
						skyStarList [j].gameObject.SetActive (true);
						landStarList [j].gameObject.SetActive (true);
						lifeStarList [j].gameObject.SetActive (true);
				}
		  
		}
		/// <summary>
		/// Click handler for the head image; the slot is cleared before the notification is sent.
		/// </summary>
		private void removeThis(object bc){
				resetData();
				AppFacade.getInstance ().SendNotification ("rRemoveFusePet");

		}
		/// <summary>
		/// Checks the growth config thresholds "aptitude.3" down to "aptitude.0" and returns the
		/// highest tier whose threshold lvl meets, or -1 when lvl is below all four.
		/// </summary>
		private int nameColorValue(int lvl)
		{
				for (int i = 3; i >= 0; i--) {
						if(lvl>=JsonUtil.getInt(MountEvolutionConfig.getGrowUpConfig(), "aptitude." + i))
						{
								return i;
						}
				}
				return -1;
		}
		public delegate void removeCallBack(int id);
		public removeCallBack removeCall;
		/// <summary>
		/// removeCall is fired first, then the pet, text, head image, divider lines, soul labels
		/// and all 24 stars are cleared or hidden; the widgets stay alive for reuse.
		/// </summary>
		public void resetData(){
				if (removeCall != null)
						removeCall (id);
				//属性
				currentVO = null;
				isHaveValue = false;
				petNameLabel.text = "";
				zizhiLabel.text = "";
				chengchangLabel.text = "";
				if (headImage != null) {
						headImage.gameObject.SetActive(false);
				}
				line1.gameObject.SetActive(false);
				line2.gameObject.SetActive(false);
				skySoulText.gameObject.SetActive(false);
				landSoulText.gameObject.SetActive(false);
				lifeSoulText.gameObject.SetActive(false);
				for (int j = 0; j < 8; j++) {
						skyStarList [j].gameObject.SetActive (false);
						landStarList [j].gameObject.SetActive (false);
						lifeStarList [j].gameObject.SetActive (false);
				}
		}
		/// <summary>
		/// Releases atlas resources; line1 and line2 are nulled after Clean, and headImage is
		/// cleaned but keeps its reference.
		/// </summary>
		public void dispose(){
				if (headImage != null) {
						headImage.Clean ();
				}
				if (line1 != null) 
				{
						line1.Clean ();
						line1 = null;
				}
				if (line2 != null) 
				{
						line2.Clean ();
						line2 = null;
				}
		}
		
}
