/*
 * Gives static access to named scene objects, plus a few number helpers. Each getter property
 * calls GameObject.Find by name on first use and caches the result in a static field. Unity's ==
 * treats a destroyed object as null, so a cached object that was destroyed is looked up again on
 * the next access. A failed lookup returns null and is simply retried next time. getMainPanelGo
 * and getTaskTraceArrawGo do no lookup at all and return only what a caller has assigned.
 */
using UnityEngine;
using AssemblyCSharp;

public class DataUtils
{
    public static float preClickTime =0;

    /// <summary>
    /// Each cache field below backs the property with the matching name and stays null until a
    /// lookup succeeds.
    /// </summary>
    private static GameObject _npcTalkGo;

    private static GameObject _mainUIGo;
   
    private static GameObject _bottomMiddleGo;
    
    private static GameObject _topLeftGo;
   
    private static GameObject _mapGo;
    
    private static GameObject _windowUIGo;

    private static GameObject _AnchorUIGo;
    private static GameObject _UIRootCamera;
    private static GameObject _UIRootGo;
    private static GameObject _MainCamera;
   

    private static GameObject _ThingGo;

    private static GameObject _SkillGo;
    private static GameObject _joyStickGo;
    private static GameObject _taskTrackGo;
    private static GameObject _topRightGo;
    private static GameObject _chatGo;

    private static GameObject _fubenAndTeamGo;

    private static GameObject _textEffectGo;
    private static GameObject _topCamera;

    private static GameObject _mainPanelGo;
    private static GameObject _bottomRight;

    private static GameObject _taskTraceArrawGo;

    public static float absFloat(float value)
    {
        // Returns value when it is positive and -value otherwise; for example, -2.5 gives 2.5.
        return value > 0 ? value : -value;
    }

    public static double absDouble(double value)
    {
        return value > 0 ? value : -value;
    }

    public static int absInt(int value)
    {
        return value > 0 ? value : -value;
    }

    public static string ToMoneyForm( int money)
    {
        string str = "";
        // The custom format "0,0" inserts the current culture's group separator and always shows
        // at least two digits: 1234567 becomes "1,234,567" under an en-US style culture, and 5
        // becomes "05".
        str = string.Format("{0:0,0}",money);
        return str;
    }

    public static GameObject getNpcTalkGo
    {
        get
        {
            if (_npcTalkGo == null)
            {
                // GameObject.Find only matches active objects, so an inactive one yields null here
                // until it is activated.
                _npcTalkGo = GameObject.Find("npcTalk");
            }
            return _npcTalkGo;
        }
    }

    public static GameObject getMainUIGo
    {
        get
        {
            if (_mainUIGo == null)
            {
                _mainUIGo = GameObject.Find("mainUI");
            }
            return _mainUIGo;
        }
    }
    public static GameObject getBottomMiddleGo
    {
        get
        {
            if (_bottomMiddleGo == null)
            {
                _bottomMiddleGo = GameObject.Find("bottomMiddle");
            }
            return _bottomMiddleGo;
        }
    }
    public static GameObject getTopLeftGo
    {
        get
        {
            if (_topLeftGo == null)
            {
                _topLeftGo = GameObject.Find("topLeft");
            }
            return _topLeftGo;
        }
    }

    public static GameObject getMapGo
    {
        get
        {
            if (_mapGo == null)
            {
                _mapGo = GameObject.Find("map");
            }
            return _mapGo;
        }
    }

    public static GameObject getWindowUIGo
    {
        get
        {
            if (_windowUIGo == null)
            {
                _windowUIGo = GameObject.Find("window");
            }
            return _windowUIGo;
        }
    }

    public static GameObject getAnchorUIGo
    {
        get
        {
            if (_AnchorUIGo == null)
            {
                _AnchorUIGo = GameObject.Find("Anchor");
            }
            return _AnchorUIGo;
        }
    }

    public static GameObject getUIRootCamera
    {
        get
        {
            if (_UIRootCamera == null)
            {
                // A name containing '/' is matched as a hierarchy path: a child named Camera under
                // the object named UI Root (2D).
                _UIRootCamera = GameObject.Find("UI Root (2D)/Camera");
            }
            return _UIRootCamera;
        }
    }

    public static GameObject getUIRootGo
    {
        get
        {
            if (_UIRootGo == null)
            {
                _UIRootGo = GameObject.Find("UI Root (2D)");
            }
            return _UIRootGo;
        }
    }

    public static GameObject getMainCamera
    {
        get
        {
            if (_MainCamera == null)
            {
                _MainCamera = GameObject.Find("Main Camera");
            }
            return _MainCamera;
        }
    }

    public static GameObject getThingGo
    {
        get
        {
            if (_ThingGo == null)
            {
                _ThingGo = GameObject.Find("Thing");
            }
            return _ThingGo;
        }
    }

    public static GameObject getSkillGo
    {
        get
        {
            if (_SkillGo == null)
            {
                _SkillGo = GameObject.Find("SkillIconPanel");
            }
            return _SkillGo;
        }
    }

    public static GameObject getJoyStickGo
    {
        get
        {
            if (_joyStickGo == null)
            {
                _joyStickGo = GameObject.Find("joystick_touch");
            }
            return _joyStickGo;
        }
    }
    public static GameObject getTaskTrackGo
    {
        get
        {
            if (_taskTrackGo == null)
            {
                _taskTrackGo = GameObject.Find("taskTrackingPanel");
            }
            return _taskTrackGo;
        }
    }
    public static GameObject getTopRightGo
    {
        get
        {
            if (_topRightGo == null)
            {
                _topRightGo = GameObject.Find("topRightPanel");
            }
            return _topRightGo;
        }
    }

    public static GameObject getChatGo
    {
        get
        {
            if (_chatGo == null)
            {
                _chatGo = GameObject.Find("chatwindow");
            }
            return _chatGo;
        }
    }
    public static GameObject getFubenAndTeamGo
    {
        get
        {
            if (_fubenAndTeamGo == null)
            {
                _fubenAndTeamGo = GameObject.Find("fubenAndTeamPanel");
            }
            return _fubenAndTeamGo;
        }
    }

    public static GameObject getTextEffectGo
    {
        get
        {
            if (_textEffectGo == null)
            {
                _textEffectGo = GameObject.Find("TextEffect");
                // When no object named TextEffect exists, one is made through
                // UICreate.createGameObject, passing getThingGo, and renamed TextEffect so that a
                // later Find by name matches it.
                if (_textEffectGo == null)
                {
                    _textEffectGo = UICreate.createGameObject(getThingGo);
                    _textEffectGo.transform.name = "TextEffect";
                }
            }
            return _textEffectGo;
        }
    }

    public static GameObject TopCamera
    {
        get
        {
            if (_topCamera == null)
            {
                _topCamera = GameObject.Find("TopCamera");
            }
            // Falls back to the Anchor object and caches it in _topCamera. While that Anchor
            // object lives, a TopCamera that appears later is not picked up.
            if (_topCamera == null)
                _topCamera = getAnchorUIGo;
            return _topCamera;
        }
    }

    public static GameObject getMainPanelGo
    {
        get {
            // There is no scene lookup here, so this stays null until a caller uses the setter.
            return _mainPanelGo;
        }
        set {
            _mainPanelGo = value;
        }
    }

    public static GameObject getbottomRightGo
    {
        get
        {
            if (_bottomRight == null)
            {
                _bottomRight = GameObject.Find("bottomRight");
            }
            return _bottomRight;
        }
    }

    public static Vector3 GetSkillPanelPos()
    {
        // A fixed offset scaled by GlobalVar.winScale is added to bottomRight's local position.
        // With winScale 0.5 and a local position of (400, -300, 0), the result is (243.5, -187,
        // 0). This throws if bottomRight cannot be found, since its transform is read directly.
        Vector3 result = getbottomRightGo.transform.localPosition;
        result += new Vector3(-313 * GlobalVar.winScale, 226 * GlobalVar.winScale, 0);
        return result;
    }


    public static GameObject getTaskTraceArrawGo
    {
        get {
            // Like getMainPanelGo, this only holds what a caller sets.
            return _taskTraceArrawGo;
        }
        set {
            _taskTraceArrawGo = value;
        }
    }
}
