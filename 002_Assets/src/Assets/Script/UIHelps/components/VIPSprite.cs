/*
 * Draws a VIP badge. Start adds a UISprite to this object and publishes SetType through the static
 * setVip delegate and itself through instance, so the last started copy is the one those statics
 * reach. SetType then places one or two digit sprites from the number atlas as children of the
 * badge. SetSize and setDepth only take effect if called before Start, because Start reads width,
 * height and _depth once.
 */
using UnityEngine;
//VIP显示的UI界面
public class VIPSprite : MonoBehaviour
{

    public static SetVIPInfo setVip;
    public static UISprite vipSprite;
    int width, height;
    public static bool isVIP;
    public static VIPSprite instance;
    private UISprite VIPNumber;
    private UISprite VIPNumber2;

    private int _depth = 2;


    // Use this for initialization
    void Start()
    {
        setVip = SetType;//委托赋值
        vipSprite = gameObject.AddComponent<UISprite>();
        vipSprite.atlas = MyUISettings.atlas2;
        vipSprite.depth = _depth;
        vipSprite.spriteName = "VIP_ditu";
        vipSprite.name = "vipSprite";
        // A size of 1 by 1 means use the sprite's native size; with no SetSize call, width and
        // height are 0 and SetDimensions gets 0 by 0.
        if (width == 1 && height == 1)
            vipSprite.MakePixelPerfect();
        else vipSprite.SetDimensions(width, height);
        instance = this;
    }
    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="w"></param>
    /// <param name="h"></param>
    public void SetSize(int w, int h)
    {
        width = w;
        height = h;

    }

    /// <summary>
    /// 设置深度
    /// </summary>
    /// <param name="d"></param>
    public void setDepth(int d)
    {
        _depth = d;
    }
    /// <summary>
    /// 主城界面和战斗界面vip会变灰不可点击，此时图标需要变灰，非主城vip图标为黄亮色
    /// 其他界面需要用到vip图标点击，需要变黄亮
    /// </summary>
    /// <param name="color">true白色（原色）;false 黄颜色（高亮）</param>
    public void SetVipColor(bool color)
    {
        // Requires SetType to have run, since VIPNumber is dereferenced; true gives white, false
        // gives RGB (0, 1, 1) on the badge and on the first digit.
        if (color)
        {
            vipSprite.color = new Color(1f, 1f, 1f);
            VIPNumber.color = new Color(1f, 1f, 1f);
        }
        else
        {
            vipSprite.color = new Color(0f, 1f, 1f);
            VIPNumber.color = new Color(0f, 1f, 1f);
        }
    }
    /// <summary>
    /// 设置VIP等级
    /// </summary>
    /// <param name="type"></param>
    public void SetType(int vipType)
    {
        // Zero or negative counts as non-VIP and shows the 0 digit; any previous first digit is
        // destroyed first, so the branches below create it anew.
        isVIP = vipType > 0 ? true : false;
        if (VIPNumber != null)
        {
            Destroy(VIPNumber.gameObject);
            VIPNumber = null;
        }
        if (!isVIP)
        {
            VIPNumber = UICreate.createUISprite(vipSprite.gameObject, "VIP_txt0", 15, -15, null, MyUISettings.number);
            VIPNumber.SetDimensions(16, 21);
            VIPNumber.depth = 4;
        }
        else
        {

            if (vipType < 10)
            {
                if (VIPNumber == null)
                {
                    VIPNumber = UICreate.createUISprite(vipSprite.gameObject, "VIP_txt" + vipType, 15, -15, null, MyUISettings.number);
                    VIPNumber.SetDimensions(16, 21);
                    VIPNumber.depth = 4;


                }
                else
                {
                    VIPNumber.spriteName = "VIPwords_" + vipType;
                }


            }
            else
            {
                // For two or more digits, the first two characters of the number are used, e.g. 12
                // gives VIP_txt1 at x 15 and VIP_txt2 at x 25.
                string tensDigit = vipType.ToString()[0].ToString();
                string onesDigit = vipType.ToString()[1].ToString();

                if (VIPNumber == null)
                {
                    VIPNumber = UICreate.createUISprite(vipSprite.gameObject, "VIP_txt" + tensDigit, 15, -15, null, MyUISettings.number);
                    VIPNumber.SetDimensions(16, 21);
                    VIPNumber.depth = 4;
                }
                else
                {
                    VIPNumber.spriteName = "VIP_txt" + tensDigit;
                }
                if (VIPNumber2 == null)
                {
                    VIPNumber2 = UICreate.createUISprite(vipSprite.gameObject, "VIP_txt" + onesDigit, 25, -15, null, MyUISettings.number);
                    VIPNumber2.SetDimensions(16, 21);
                    VIPNumber2.depth = 4;
                }
                else
                {
                    VIPNumber2.spriteName = "VIP_txt" + onesDigit;
                }
            }
        }
    }
}
