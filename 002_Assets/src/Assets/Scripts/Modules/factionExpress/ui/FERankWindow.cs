/*
 * Window for the faction express ranking: OnStart sizes it and builds an FERankRooView inside
 * content, and destroy tears those subviews down before the base window goes.
 */
using UnityEngine;
using PureMVC.Interfaces;

public class FERankWindow : Window
{
	public FERankRooView rootView;
	
	protected override void OnStart ()
	{
		base.OnStart ();

		this.InitUI ();
	}

	private void InitUI()
    {
		this.setSize (1000, 570);
        this.gameObject.name = "factionExpressRankWindow";
		rootView = UICreate.create<FERankRooView> (this.content, 410, 0, 0); 
		rootView.name = "FERankRooView";
		rootView.CreateSubviews ();
	}

	public override void destroy ()
	{
		rootView.DestroySubviews ();
		base.destroy ();
	}
}
