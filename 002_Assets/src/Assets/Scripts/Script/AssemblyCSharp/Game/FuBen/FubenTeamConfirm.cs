/*
 * A small confirm dialog with two answer buttons and a 30-step countdown that answers 0 by itself
 * when it runs out. getInstance creates the single window on a new GameObject, and show starts
 * onFresh on the "default" frame timer, which relabels the exit button on each call. Either button
 * or the countdown stores the answer in choose, sends it with "sFubenResponseTeam" (1 for submit,
 * 0 for exit), stops the timer and destroys the window.
 */
using UnityEngine;
using AssemblyCSharp;
public class FubenTeamConfirm : Window
{
	public static FubenTeamConfirm instance;
	public static int choose = 0;

	private string desStr = LanUtil.getValue ("102356");

	private UILabel desLabel;
	
	private UISprite loadBg;

	private Button btnExit;
	private Button btnSubmit;

	private int leftCount = 0;

	protected override void OnStart ()
	{
		initUI ();
		isDispose =true;

		setBGStyle ("cellbg1");
		// The built-in close button is hidden, so it offers no way out that skips sending an
		// answer.
		btnClose.gameObject.SetActive (false);
	}



	void initUI()
	{
		setSize (300, 200);
		desLabel = UICreate.createLabel (content, desStr, 46, -30, 100, 30, 20);
		desLabel.name = "desLabel";
		desLabel.pivot = UIWidget.Pivot.Left;
		desLabel.SetDimensions(300, 30);

		btnSubmit = UICreate.createButton (content, "button", 0, 0, 154, 56, 16);
		btnSubmit.setText (LanUtil.getValue ("102357"));
		btnSubmit.setLocation(80,-105,-10);
		btnSubmit.setSize(100,40);
		btnSubmit.onClick = onSubmit;
		btnSubmit.isClickSound = false;
		btnSubmit.setDepth (2);


		btnExit = UICreate.createButton (content, "button", 0, 0, 154, 56, 16);
		btnExit.setText (string.Format (LanUtil.getValue ("102358"), 30));
		btnExit.setLocation(215,-105,-10);
		btnExit.setSize(120,40);
		btnExit.onClick = onExit;
		btnExit.isClickSound = false;
		btnExit.setDepth (2);
		
		// A 1500x1000 collider on content catches clicks over a wide area around the dialog, not
		// only on the buttons.
		BoxCollider b = NGUITools.AddWidgetCollider(content);
		b.center = new Vector3(0f, 0f, base.transform.localPosition.z + 1f);
		b.size = new Vector3(1500f, 1000f,0);
	}

	public override void show ()
	{
		base.show ();
		leftCount = 30;
		FrameTimerManager.getTimer ("default").add (1, leftCount, onFresh, null);
	}

	private void onExit(GameObject g)
	{
		choose = 0;
		AppFacade.getInstance().SendNotification("sFubenResponseTeam",0);
		// The timer is removed before destroy so that onFresh cannot fire on a destroyed window.
		FrameTimerManager.getTimer ("default").remove (onFresh);
		destroy ();
	}

	private void onSubmit(GameObject g)
	{
		choose = 1;
		AppFacade.getInstance().SendNotification("sFubenResponseTeam",1);
		FrameTimerManager.getTimer ("default").remove (onFresh);
		destroy ();
	}

	public override void destroy ()
	{
		base.destroy ();
		instance = null;
	}
	
	private void onFresh()
	{
		// The count drops before it is shown, so the first call shows 29 and the thirtieth shows 0
		// and then exits.
		leftCount -- ;
		if (btnExit != null)
			btnExit.setText (string.Format (LanUtil.getValue ("102358"), leftCount));
		if (leftCount <= 0) {
			onExit(null);
		}
	}

	public static FubenTeamConfirm getInstance()
	{
		if(instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<FubenTeamConfirm>();
			go.name = "fubenFail";
		}
		return instance;
	}


	
}
