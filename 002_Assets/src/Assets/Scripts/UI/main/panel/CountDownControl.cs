/*
 * Lazily created singleton that keeps one ImageCountDownPanel per ID. GetPanel builds and
 * initialises a panel on the first request and returns the same object afterwards. ClearPanel
 * calls Clean and forgets the panel, ignoring unknown IDs.
 */
using System.Collections.Generic;
using UnityEngine;

public class CountDownControl {

	private static CountDownControl instance;

	private Dictionary<long,ImageCountDownPanel> dictionary;

	public static CountDownControl Instance
	{
		get
		{
			if(instance == null)
				instance = new CountDownControl();
			return instance;
		}
	}

	public CountDownControl()
	{
		dictionary = new Dictionary<long, ImageCountDownPanel>();
	}

	public ImageCountDownPanel GetPanel(long ID)
	{
		if(!dictionary.ContainsKey (ID))
		{
			ImageCountDownPanel panel = new ImageCountDownPanel();
			panel.ID = ID;
			panel.Init();
			dictionary.Add (ID,panel);
		}
		return dictionary[ID];
	}

	public void ClearPanel(long ID)
	{
		if(dictionary.ContainsKey (ID))
		{
			dictionary[ID].Clean();
			dictionary.Remove(ID);
		}
	}

}
