using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows a number as a row of ScrollNumberSprite digits that can roll to new values. Digit i counts
/// from the right, and its sprite sits at x = -(size.x + spacingX) * i, so the row grows leftward
/// from the container origin. Sprites are cached by index in sprNumList and reused, and extra ones
/// are hidden when the number gets shorter. SetShowNum sets the digits instantly, and Play animates
/// them.
/// </summary>
public class ScrollNumberImage : BasePanel
{
	public enum Alignment
	{
		Left			= 0,
		Right			= 1,
	}
	
	private UnityEngine.GameObject numContainer;
	public int time = 1;
	public string showNumber = "0";
	public Alignment align = Alignment.Right;
	public float spacingX = 0;
	public Vector2 size = new  Vector2(41, 53);
	public string prefix = "";
	public Vector4 clipRegion = new Vector4(0,0,200,40);

	private Dictionary<int , ScrollNumberSprite > sprNumList;
	private bool isCreated = false;
	private int bit = 1;

	protected override void OnStart ()
	{
		base.OnStart ();
		
		numContainer = UICreate.createGameObject (gameObject, 0, 0, 0); 
		sprNumList = new Dictionary<int, ScrollNumberSprite>();

		isCreated = true;

		// Applies any number given before the digit container existed.
		SetShowNum (showNumber);
	}
	
	public override void onFrame ()
	{
		base.onFrame ();
	}


	public void SetShowNum (string showNumber)
	{
		this.showNumber = showNumber;
		if (!isCreated)
			return;
		
		// showNumber must contain only decimal digits, because each character goes through
		// int.Parse.
		int moreBit = showNumber.Length;
		for(int i=0;i<showNumber.Length;i++)
		{

			if(sprNumList.ContainsKey(i))
			{

				ScrollNumberSprite sprNum = sprNumList[i];
				sprNum.gameObject.SetActive(true);
				int toNumber = int.Parse(showNumber[showNumber.Length - i -1].ToString());
				sprNum.SetToNumber(toNumber);

			}else
			{
				// Example: "305" with size.x 41 and spacingX 0 puts '5' at x 0, '0' at -41 and '3'
				// at -82.
				ScrollNumberSprite sprNum = UICreate.create<ScrollNumberSprite>(numContainer, -(size.x+spacingX)*i, 0, 0 );
				sprNum.size = size;
				sprNum.prefix = prefix;
				int toNumber = int.Parse(showNumber[showNumber.Length - i -1].ToString());
				sprNum.SetToNumber(toNumber);
				
				sprNumList[i] = sprNum;
			} 
		}

		// sprNumList is filled with keys 0 to n-1 without gaps, so Count can serve as the upper
		// bound of the index range.
		for(int i=showNumber.Length;i<sprNumList.Count;i++)
		{
			sprNumList[i].gameObject.SetActive(false);
		}

		switch(align)
		{
		case Alignment.Left:
			// Left alignment shifts the container right by the full row width, e.g. 41 * 3 = 123
			// for "305", so the leftmost digit sits at x 41.
			numContainer.transform.localPosition = new Vector3((size.x+spacingX)*moreBit,0,0);
			break;
		default:
			break;
		}
	}
    
	public void Play(string toNumber)
	{	
    
		// Only digits that already have sprites are animated; extra leading characters in toNumber
		// are ignored.
		for(int i=0;i<sprNumList.Count && i<toNumber.Length;i++)
		{
			sprNumList[i].gameObject.SetActive(true);
			sprNumList[i].SetToNumber( int.Parse(toNumber[toNumber.Length - i -1].ToString()));
			// Higher digits roll longer, e.g. time 1 gives 1.0, 1.2 and 1.4 seconds, so the number
			// settles from right to left.
			sprNumList[i].time = 0.2f * i + time;
			sprNumList[i].Play();
		}
	}
}
