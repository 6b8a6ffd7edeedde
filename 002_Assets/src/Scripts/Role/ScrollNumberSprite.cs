/*
 * Shows one digit as an atlas sprite named prefix plus the digit, and rolls it with iTween. The
 * sprite is created in Start, so Play called earlier is deferred through waitPlay, and SetToNumber
 * called earlier only stores the digit that Start then shows.
 */
using UnityEngine;
using System.Collections;

public class ScrollNumberSprite : MonoBehaviour
{
	public string prefix = "sj";
    public int toNumber = 0;
	public float time = 2f;
	public float delay = 0.0f;
	public Vector2 size = new  Vector2(41, 53);
    public UIEventListener.VoidDelegate callback;
    private bool waitPlay=false;
    private bool isCreated=false;
	UISprite sprNum;
	
    public void Start()
    {
		
        string spriteName = prefix + toNumber;
	    sprNum = UICreate.createUISprite(this.gameObject, spriteName, 0, 0, null, MyUISettings.number); 
		sprNum.SetDimensions((int)size.x, (int)size.y);
        isCreated = true;
		if (waitPlay) Play();
    }
	
    public void Play()
    {
        if (isCreated == false)
        {
            waitPlay=true;
            return;
        }
        waitPlay = false;
		Hashtable args = new Hashtable();
		args["from"] = 0;
		// The tween runs past 100 so the digit cycles through 0 to 9 ten times before it stops;
		// for toNumber 7 the last value is 107, which shows 7.
		args["to"] = 100+toNumber;
		args["time"] = time;
		args["delay"] = delay;
		args["onupdate"] = "UpdateNumber";
		args["oncomplete"] = "Oncomplete";
		iTween.ValueTo(gameObject, args);
	
	}
	
	public void SetToNumber(int toNumber)
	{
		this.toNumber = toNumber;
        if (isCreated == true)
        {
            sprNum.spriteName = prefix + toNumber;
        }
	}
	
	
    public void ToZero()
    {
        if (isCreated == false)
			return;

        toNumber = 0;
        sprNum.spriteName = prefix + toNumber;
    }
            
	private void UpdateNumber(int value)
	{
		// Only the last decimal digit of the tweened value is drawn.
		int show = value  % 10;
        sprNum.spriteName = prefix + show;
	}
    
    private void Oncomplete()
    {
        // Fires once the tween completes, passing this object to the caller.
        if (callback != null)
            callback(this.gameObject);
    }
    
	
}
