/*
 * A list row that shows a destination name. Clicking it toggles the row's highlight and starts
 * auto-walking to the row's BaseVo. The static last holds the single highlighted background shared
 * by all rows.
 */
using UnityEngine;
using AssemblyCSharp;

public class MapListCell : DragListCell
{
	
	private UILabel nameLabel;
	
	private Color32 labelColor = new Color32(0x04,0x4d,0x83,255);

	private UISprite bg;

	public static  UISprite last;

	/// <summary>
	/// Static, and appended to onClick only when a row builds its children, so it must be set
	/// before the rows are created.
	/// </summary>
	public static UIEventListener.VoidDelegate Callback;
	
	private BaseVo infovo;
	private object data;
	protected override void createChildren ()
	{
		transform.localScale = Vector3.one;

		onClick = onAllClick;
		if(Callback!=null)
		{
			onClick += Callback;
		}
		UICreate.createUISprite(gameObject,"tab2_1",4,135).SetDimensions(208,56);
		
		bg = UICreate.createUISprite(gameObject,"tab2_2",4,135);
		bg.depth = 1;
		bg.SetDimensions(208,56);
		
		bg.gameObject.SetActive(false);
		
		UICreate.createUISprite(gameObject,"1x",-48,135).depth=3;
		
		nameLabel = UICreate.createLabel(gameObject,"",4,135,100,30,20);
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		nameLabel.fontSize = 24;
		base.createChildren();
	}
	
	private void onAllClick(GameObject go)
	{
		if(last==null) last = bg;

		// Clicking the already highlighted row toggles it; clicking another row turns the old
		// highlight off and moves last to this row.
		if(last == bg)
		{

			if(last.gameObject.active)
			{
				last.gameObject.SetActive(false);
			}
			else
			{
				last.gameObject.SetActive(true);
			}
		}
		else
		{
			last.gameObject.SetActive(false);
			last = bg;
			last.gameObject.SetActive(true);
		}


		HookControl.Instance.Stop();
		WorldMapUtil.endPoint = new AutoRouteVO()
							{
			absolute = new Vector2(infovo.posX,infovo.posY),
			sceneId = infovo.sceneId};
		WorldMapUtil.moveTo(WorldMapUtil.endPoint);
	}

	protected override void setData (object v)
	{
		data = v;
		initData();
	}
	
	private void initData()
	{
		// A payload that is not a BaseVo leaves infovo null and the label unchanged. The label is
		// only filled once createChildren has made it.
		infovo = data as BaseVo;
		if(infovo!=null && nameLabel != null)
		{
			nameLabel.text = infovo.name;
		}
	}
	public void resetSelecte(bool light)
	{
	}
	
	public override void clean ()
	{
		
		base.clean ();
	}
}
