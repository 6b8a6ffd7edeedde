/*
 * Builds the contents of the faction express rank window: stacked background sprites, a
 * description line, four column headers and a horizontal DragList of FERankListCell rows.
 * CreateSubviews binds the list to FactionExpressUtil.lastRankList as it is at that moment, so
 * that list must already be filled, as FERankProxy does before opening the window. DestroySubviews
 * drops the references and disposes the list.
 */
using UnityEngine;
using AssemblyCSharp;

public class FERankRooView : MonoBehaviour 
{
	private UISprite titleBg;
	private UILabel descLabel;
	private UISprite rankBg;
	private UISprite listBg;

	#region Title
	private UILabel t_index;
	private UILabel t_name;
	private UILabel t_score;
	private UILabel t_award;
	#endregion Title 

	public DragList dragList;

	public void CreateSubviews()
	{
		// Creation order sets stacking: each CalculateNextDepth call puts the new widget above
		// everything already under this object, so rankBg is lowest, then listBg, titleBg and the
		// labels.
		rankBg = UICreate.createUISprite (gameObject, "defaultBaseboard2", 8 + 80, -278 + 0, null, null);
		rankBg.SetDimensions (928, 477);
		rankBg.name = "rankBGSprite";
		rankBg.depth = NGUITools.CalculateNextDepth(this.gameObject);

		listBg = UICreate.createUISprite (gameObject, "defaultBaseboard6", 7 + 80, -284 + 0, null, null);
		listBg.SetDimensions (900, 401);
		listBg.name = "ListBGSprite";
		listBg.depth = NGUITools.CalculateNextDepth(this.gameObject);

		titleBg = UICreate.createUISprite (gameObject, "titleBg4", 2 + 80, -63 + 0, null, null);
		titleBg.SetDimensions (874, 33);
		titleBg.name = "TitleBGSprite";
		titleBg.depth = NGUITools.CalculateNextDepth(this.gameObject);
		
		descLabel = UICreate.createLabel (gameObject, LanUtil.getValue(102415), 0, 0, 100, 30, 20);
		descLabel.pivot = UIWidget.Pivot.Center;
		descLabel.fontSize = 20;
		descLabel.transform.localPosition = new Vector3 (430, -500);
		descLabel.name = "DescLabel";
		descLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
		
		// Header texts come from LanUtil ids, and their x positions mark the four columns the
		// cells fill.
		t_index = UICreate.createLabel(gameObject, LanUtil.getValue(102416), 0,0,100,30,20);
		t_index.pivot = UIWidget.Pivot.Center;
		t_index.fontSize = 22;
		t_index.transform.localPosition = new Vector3(-252, -65);
		t_index.name = "T_Index";
		t_index.depth = NGUITools.CalculateNextDepth(gameObject);
		UICreate.addlabelShadow(t_index);
		
		t_name = UICreate.createLabel(gameObject, LanUtil.getValue(102417), 0,0,100,30,20);
		t_name.pivot = UIWidget.Pivot.Center;
		t_name.fontSize = 22;
		t_name.transform.localPosition = new Vector3(-99, -65);
		t_name.name = "T_Name";
		t_name.depth = NGUITools.CalculateNextDepth(gameObject);
		UICreate.addlabelShadow(t_name);
		
		t_score = UICreate.createLabel(gameObject, LanUtil.getValue(102418), 0,0,100,30,20);
		t_score.pivot = UIWidget.Pivot.Center;
		t_score.fontSize = 22;
		t_score.transform.localPosition = new Vector3(93, -65);
		t_score.name = "T_Score";
		t_score.depth = NGUITools.CalculateNextDepth(gameObject);
		UICreate.addlabelShadow(t_score);
		
		t_award = UICreate.createLabel(gameObject, LanUtil.getValue(102419), 0,0,100,30,20);
		t_award.pivot = UIWidget.Pivot.Center;
		t_award.fontSize = 22;
		t_award.transform.localPosition = new Vector3(305, -65);
		t_award.name = "T_Award";
		t_award.depth = NGUITools.CalculateNextDepth(gameObject);
		UICreate.addlabelShadow(t_award);

		dragList = new DragList (gameObject, new Vector4 (175, -167, 902, 406), DragList.Horizontal, "dragList");  
		dragList.setLocation (-89, -119, 0);     
		// Each row becomes an FERankListCell, whose setData expects FubenRankVo items.
		dragList.setCell<FERankListCell> (65, 890, 1, 1, 176, 0);   
		// The list takes a fresh popup depth instead of one from this object's widgets, so
		// CalculateNextDepth does not order it.
		dragList.depth = PopupUtil.getNewDepth();
		// Binds the shared static list, so the rows reflect its contents at this call.
		dragList.setListData (FactionExpressUtil.lastRankList);
	}

	public void DestroySubviews()
	{
		titleBg = null;
		descLabel = null;
		rankBg = null;
		listBg = null;

		t_index = null;
		t_name = null;
		t_score = null;
		t_award = null;
		// Guarded because dragList is set only once CreateSubviews has run.
		if (dragList != null) {
			dragList.dispose ();
		}
	}
}
