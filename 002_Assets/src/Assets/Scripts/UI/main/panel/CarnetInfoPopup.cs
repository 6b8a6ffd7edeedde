/*
 * Builds a popup holding an info label and two buttons, wired to onChallenge and onExist. All
 * three take their text from the language table and sit at the local origin, after which the popup
 * hands off to Popup's OnLaterStart.
 */
using UnityEngine;
using Proto;


namespace AssemblyCSharp
{
public class CarnetInfoPopup : Popup {

	private UILabel lblInfo;
	private Button btnChallenge;
	private Button btnExist;
	
	// Use this for initialization
	void Start () {
		lblInfo = UICreate.createLabel (gameObject, LanUtil.getValue (107504), 0, 0, 100, 30, 20);
		btnChallenge = UICreate.createButton(gameObject,LanUtil.getValue(107505),0,0,104,104,28); 
		btnChallenge.onClick = onChallenge;
		btnExist = UICreate.createButton(gameObject,LanUtil.getValue(102325),0,0,104,104,28); 
		btnExist.onClick = onExist;
		OnLaterStart ();
	}
	
	public void setData()
	{
		string str = LanUtil.getValue (107506);
	}


	void onChallenge(GameObject g)
	{

	}

	void onExist(GameObject g)
	{
	}
	}
}
