/*
 * A virtual on-screen joystick that turns a press in its corner touch area into a direction vector
 * held in the static position field. Press and release arrive through OnPress from an NGUI
 * listener and latch which finger is tracked. While latched, Update places the base where the
 * finger first lands, keeps the thumb within range of it and computes position and isLocation. On
 * release, ResetJoystick restores the sprites and stops a player left in the run animation. A
 * one-time beginner effect can be shown and is removed on the first drag.
 */
using System;

using UnityEngine;

using AssemblyCSharp;


public class Joystick : MonoBehaviour
{
    /// <summary>
    /// The joystick object sits this many UI units from its parent's origin, so touch coordinates
    /// are shifted by the same amount.
    /// </summary>
    private const float OFFSET_P = 100.0f;

    public static Joystick instance;

    public Vector2 deadZone = Vector2.zero;
    public bool normalize = false;
    public int radius = 65;
    public UIEventListener.BoolDelegate onClick;
    /// <summary>
    /// Thumb offset from the base, divided by halfTouchArea. Other code reads it while the joystick
    /// is held.
    /// </summary>
    public static Vector2 position;
    public UISprite gui;
    public UISprite bg;

    private float scale;
    /// <summary>
    /// Also the distance that getPoint clamps the thumb to, so a clamped thumb gives a position
    /// length of 1.
    /// </summary>
    private int halfTouchArea = 60;
    private int fingerId = 0;
    private bool shouldLatchFinger = false;
    private Vector2 mousePosition = Vector2.zero;
    private Vector2 pointVec2 = Vector2.zero;
    private float bgX = 0;
    private float bgY = 0;

    private Transform bgTrans;
    private Transform guiTrans;
    private bool isFirst = true;
    private UIEffect newbieEffect;

    void Start()
    {
        scale = GlobalVar.scaleRatio;
        gameObject.name = "joystick";
        gameObject.AddComponent<UIPanel>().depth = 1;

        transform.localPosition = new Vector3(OFFSET_P, OFFSET_P, 0);

        gui = UICreate.createUISprite(gameObject, "joystick_touch", 70, 20);
        gui.gameObject.name = "joystick_touch";

        bg = UICreate.createUISprite(gameObject, "joystick_dead", 0, 0);
        bg.gameObject.SetActive(false);

        UISprite bgSprite = UICreate.createUISprite(gameObject, "black_bg", 0, 0);
        bgSprite.SetDimensions(5, 5);
        bgSprite.alpha = 0.01f;
        // The sprite is nearly invisible, and its box collider, scaled by the UI ratio, is the
        // real touch area.
        BoxCollider c = bgSprite.gameObject.AddComponent<BoxCollider>();
        c.size = new Vector3(200 * scale, 170 * scale, 1f);
        c.center = new Vector3(40, 20, 0);

        UIEventListener ule = UIEventListener.Get(bgSprite.gameObject);
        ule.onPress += OnPress;
        // onClick is added once here, so a delegate assigned after Start is not attached.
        ule.onPress += onClick;
        instance = this;
    }

    private void ResetJoystick()
    {
        if (gui != null)
        {
            position = Vector2.zero;
            gui.transform.localPosition = new Vector3(70, 20, 0);
            bg.transform.localPosition = Vector3.zero;
            bg.gameObject.SetActive(false);
        }
        isLocation = false;
		
		// Hook control is resumed through the default frame timer, not directly.
		if(GlobalVar.hooking)
            FrameTimerManager.getTimer("default").add(3, 1, HookControl.Instance.Resume);
		// Covers a player left in the run animation without actually moving.
		if (!GlobalVar.player.isMove() && GlobalVar.player.actionState == GlobalAnimation.Run)
			GlobalVar.player.stopMove();
    }

    private static bool abl = false;

    public static bool isLocation
    {
        get { return abl; }
        private set { abl = value; }
    }

    public void OnPress(GameObject g, bool ispressed)
    {
        // With several touches, the last one to begin in this frame becomes the finger that Update
        // follows.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
                fingerId = Input.GetTouch(i).fingerId;
        }

        // Only a change of press state matters. A release runs ResetJoystick once.
        if (shouldLatchFinger != ispressed)
        {
            shouldLatchFinger = ispressed;
            if (!ispressed)
            {
                ResetJoystick();
            }
        }
    }

    void Update()
    {
        if (!shouldLatchFinger)
            return;
        if (bgTrans == null)
        {
            bgTrans = bg.transform;
        }
        if (guiTrans == null)
        {
            guiTrans = gui.transform;
        }
        // With zero or one touch, Unity's mouse position follows the single touch, so no finger
        // lookup is needed.
        if (Input.touchCount == 0 || Input.touchCount == 1)
        {
            mousePosition.x = Input.mousePosition.x;
            mousePosition.y = Input.mousePosition.y;
        }
        else
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (Input.GetTouch(i).fingerId == fingerId)
                {
                    mousePosition = Input.GetTouch(i).position;
                    break;
                }
            }
        }
        // Converts screen pixels into the joystick's local UI units.
        mousePosition /= scale;
        mousePosition.x -= OFFSET_P;
        mousePosition.y -= OFFSET_P;

        // On the first frame of a press, the base is placed under the finger, so the joystick
        // starts wherever the player touches inside the area.
        if (!isLocation)
        {
            guiTrans.localPosition = mousePosition;
            bgTrans.localPosition = guiTrans.localPosition;
            bg.gameObject.SetActive(true);
            isLocation = true;
            if (newbieEffect != null)
            {
                GameObject.Destroy(newbieEffect.gameObject);
                newbieEffect = null;
            }
        }
        else
        {
            guiTrans.localPosition = getPoint(mousePosition);
        }
        mousePosition.x = guiTrans.localPosition.x / halfTouchArea;
        mousePosition.y = guiTrans.localPosition.y / halfTouchArea;

        // Example: a thumb 30 units right of the base gives position.x = 30/60 = 0.5.
        position = (guiTrans.localPosition - bgTrans.localPosition) / halfTouchArea;

        // Each axis whose absolute value is below its deadZone component is zeroed separately.
        if (absProfile(position.x) < deadZone.x)
        {
            position.x = 0;
        }
        if (absProfile(position.y) < deadZone.y)
        {
            position.y = 0;
        }
    }
	
	public float absProfile(float value)
	{
		return value > 0 ? value : -value;
	}
	
    private Vector2 getPoint(Vector2 p)
    {
        if (bgTrans == null)
        {
            bgTrans = bg.transform;
        }
        bgX = bgTrans.localPosition.x;
        bgY = bgTrans.localPosition.y;

        double d1 = Math.Sqrt(Math.Pow(bgX - p.x, 2) + Math.Pow(bgY - p.y, 2));
        double angle = Math.Atan2(p.y - bgY, p.x - bgX) * 180 / Math.PI;
        // With the base at (0,0) and p at (100,0), d1 = 100 is larger than radius 65 and the angle
        // is 0, so the result is (60,0). The thumb is held halfTouchArea units out along the
        // finger's direction.
        if (d1 <= radius)
            return p;
        else
        {
            pointVec2.x = bgX + float.Parse((Math.Cos(angle * Math.PI / 180) * halfTouchArea).ToString());
			pointVec2.y = bgY + float.Parse((Math.Sin(angle * Math.PI / 180) * halfTouchArea).ToString());
            return pointVec2;
        }
    } 

    public void ShowNewbie()
    {
        // isFirst limits the effect to once per joystick instance.
        if (isFirst && newbieEffect == null)
        {
            newbieEffect = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_FXJ", "effects/newbie"), 70, 150, 0, null, true);
            isFirst = false;
        }
    }

    public void removeNewbie()
    {
        if (newbieEffect != null)
        {
            GameObject.Destroy(newbieEffect.gameObject);
            newbieEffect = null;
        }
    }
}
