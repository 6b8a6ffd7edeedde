/*
 * Builds and shows one floating combat number: a type sprite, a plus or minus flag sprite and a
 * digit strip, all created in Start as children of this object. Calls to alert and doGraduateColor
 * that arrive before Start has built the sprites are stored in fields and replayed at the end of
 * Start, colour tween first. If Start runs with no pending alert, the component passes itself to
 * UICreate.destroyByType. After setup, setAlpha fades the whole group through the added UIWidget,
 * firstMoveEnd starts the second iTween move, and returnPool hands the digit sprite back.
 */
using UnityEngine;
using System.Collections;

public class FightNumberEffect : MonoBehaviour
{
    /// <summary>
    /// Per-digit width given to the NumberSprite, so the drawn width grows with the digit count.
    /// </summary>
    public const int NUM_WIDTH = 16;//数字图片宽高
    public const int SPRITE_DEPTH = 100;
    /// <summary>
    /// Shared position for the flag sprite and for a custom-named type sprite; the digits use
    /// localPos2, 21 units to the right, so they sit just after the sign.
    /// </summary>
    Vector3 localPos = new Vector3(0, 0, -200);
    Vector3 localPos2 = new Vector3(21, 0, -200);
    int numW = 24;
    int numH = 32;
    UIWidget wid;
    UISprite typeSprite;//图片名类型
    UISprite flagSprite;//+-
    NumberSprite imgNum;//数值
    Hashtable colorArgs;

    int num;
    /// <summary>
    /// Switches alert and doGraduateColor from storing their arguments to applying them; it turns
    /// true only after every sprite below exists.
    /// </summary>
    bool isCreate = false;
    bool _needAlert = false;
    bool isAdd;
    bool notZero;
    bool showFlag;
    bool _needGraduate=false;

    //不同的类型对应不同的资源,不同的动效等
    int type;
    string _sprintName;

    private void Start()
    {
        UIAtlas atlas = MyUISettings.number;
        typeSprite = UICreate.createUISprite(gameObject, "baoji", 0, 0,null,atlas);
        typeSprite.depth = SPRITE_DEPTH;
        flagSprite = UICreate.createUISprite(gameObject, "r+", 0, 0, null, atlas);
        flagSprite.transform.localPosition = new Vector3(0,0,-200);
        flagSprite.depth = SPRITE_DEPTH;
        imgNum = UICreate.create<NumberSprite>(gameObject, 0, 0);
        imgNum.numWidth = NUM_WIDTH;
        imgNum.SetDepth(SPRITE_DEPTH);
        wid = gameObject.AddComponent<UIWidget>();
        isCreate = true;
        // The gradient is started before alert fills in the sprites; GraduateColor looks up child
        // UISprites on each update, so the sprites only need to exist by then.
        if (_needAlert)
        {
            if (_needGraduate)
                doGraduateColor(colorArgs);
            alert(num,type,_sprintName);
            _needAlert = false;
            _needGraduate = false;
        }
        else
        {
            UICreate.destroyByType<FightNumberEffect>(this, false);
        }
    }

    /// <summary>
    /// 变更数字,type值为0时，表示普通攻击，显示伤害
    /// </summary>
    public void alert(int num, int type,string sprintName=null)
    {
        // Before creation only the last call's values are kept, because each call overwrites num,
        // type and _sprintName.
        if (!isCreate)
        {
            this.num = num;
            this.type = type;
            _sprintName = sprintName;
            _needAlert = true;
        }
        else
        {
            isAdd = num > 0;
            notZero = num != 0;//本次飘血有伤害量
            int px = num.ToString().Length * NUM_WIDTH;//显示数值宽度
            
            typeSprite.transform.parent = gameObject.transform;
            // Type 2 changes only the sprite name and keeps whatever local position the sprite
            // already had. Any type without a case uses sprintName, or hides the type sprite when
            // it is null.
            switch (type)
            {
                case 6:
                    typeSprite.spriteName = "baoji";
                    typeSprite.transform.localPosition = new Vector3(-15,-10,0);
                    break;
                case 2:
                    typeSprite.spriteName = "shanbi";
                    break;
                case 5:
                    typeSprite.spriteName = "huixin";
                    typeSprite.transform.localPosition = new Vector3(-35,-10,0);
                    break;
                case 4:
                    typeSprite.spriteName = "gedang";
                    typeSprite.transform.localPosition = new Vector3(-15,-10,0);
                    break;
                 case 9:
                    typeSprite.spriteName = "xishou";
                    typeSprite.transform.localPosition = new Vector3(-40,-12,0);
                    break;
                case 11:
                    typeSprite.spriteName = "fq-fh1";
                    typeSprite.transform.localPosition = new Vector3(-25,-10,0);
                    break;
                default:
                    if (sprintName != null)
                    {
                        typeSprite.spriteName = sprintName;
                        typeSprite.transform.localPosition=localPos;
                    }
                    else
                        GoUtil.HideFightNum(typeSprite.gameObject);
                    break;
            }
            
            // Flag sprite names come from arrays indexed by type, so type must be a valid index
            // into them. When num is 0 the name is left unchanged, but the flag is hidden below in
            // that case.
            if (num > 0)
                flagSprite.spriteName = TextTweenDefine.spriteAdd[type];
            else if (num < 0)
                flagSprite.spriteName = TextTweenDefine.spriteMinus[type];
            
            // Types 6, 5 and 4 never show a sign, even for a non-zero value.
            if (type == 6 || type == 5 || type == 4)
                showFlag = false;
            else
                showFlag = true;

            flagSprite.MakePixelPerfect();
            typeSprite.MakePixelPerfect();
            // The flag shows only when the value is non-zero and the type allows a sign.
            if (!notZero || !showFlag)
            {
                GoUtil.HideFightNum(flagSprite.gameObject);
            }
            else
            {
                flagSprite.transform.parent = gameObject.transform;
                flagSprite.transform.localPosition = localPos;
            }
            if (!notZero)
            {
                GoUtil.HideFightNum(imgNum.gameObject);
            }
            else
            {
                imgNum.transform.parent = gameObject.transform;
                imgNum.transform.localPosition = localPos2;
                imgNum.transform.localScale = Vector3.one;
                imgNum.prefix = TextTweenDefine.spriteType[type].ToString();
                // The digits show the magnitude and the flag carries the sign; for num = -125 the
                // flag comes from spriteMinus[type] and the digits read 125.
                imgNum.setNum(DataUtils.absInt(num));
            }
        }
    }

    public void setAlpha(float a)
    {
        // wid is added in Start, so an alpha set before then is dropped, not deferred.
        if (wid == null)
            return;
        wid.alpha = a;
    }

    /// <summary>
    /// 第一阶段位移结束
    /// </summary>
    public void firstMoveEnd()
    {
        // Moves to local (0, 0, 110) over 0.5 s with easeOutCirc, using the settings from getArgs.
        if (gameObject!=null)
        {
            iTween.MoveTo(gameObject, getArgs());
        }
    }

    Hashtable tabArgs;
    /// <summary>
    /// Built once per instance; the same Hashtable is handed to iTween on every call.
    /// </summary>
    private Hashtable getArgs()
    {
        if (tabArgs == null)
        {
            tabArgs = new Hashtable();
            tabArgs.Add("time", 0.5f);
            tabArgs.Add("easeType", iTween.EaseType.easeOutCirc);
            tabArgs.Add("islocal", true);
            tabArgs.Add("position", new Vector3(0, 0, 110.0f));
        }
        return tabArgs;
    }

    public void returnPool()
    {
        if (imgNum)
        {
            imgNum.returnPool();
        }
    }

    /// <summary>
    /// 执行渐变颜色
    /// </summary>
    public void doGraduateColor(Hashtable tabArgs)
    {
        // The caller's Hashtable is kept by reference, and GraduateColor.sprite later adds keys to
        // it.
        if (!isCreate)
        {
            colorArgs = tabArgs;
            _needGraduate = true;
        }
        else
           GraduateColor.sprite(gameObject, tabArgs);    
    }
}
