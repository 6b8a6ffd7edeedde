/*
 * Configures one tab button built by VerticalTabbedPane. setData looks up its child objects named
 * "bg" and "tabName", styles the label and stores the English title. changeBg then swaps the
 * background sprite, size, position and outline colour between the selected and normal looks.
 * setData must run before changeBg, which uses the fields it fills.
 */
using UnityEngine;

/// <summary>
/// 面签tab按钮类
/// </summary>
public class VerticalTabIcon : MonoBehaviour
{
    public UISprite tabBg;
    public UILabel tabName;
    public string thisTitleName;
    //通过传入的数据生成按钮组件
    public void setData(string titleChineseName, string titleEnglishName)
    {
        //生成背景
        tabBg = transform.FindChild("bg").GetComponent<UISprite>();
        //生成标题文本
        tabName = transform.FindChild("tabName").GetComponent<UILabel>();
        // These settings override the ones the pane gave the label, e.g. font size 18 becomes 24.
        tabName.effectStyle = UILabel.Effect.None;
        tabName.color = Color.black;
        tabName.fontSize = 24;
        tabName.effectDistance = FontConfig.stroke_1;
        tabName.bitmapFont = MyUISettings.font;
        tabName.text = titleChineseName;
        thisTitleName = titleEnglishName;
    }
    //改变标题图片大小
    public void changeTitleIconSize()
    {
    }
    //改变标题图片位置
    public void changeTitleIconLocation()
    {
    }
    //改变标签的底板图片
    public void changeBg(bool seleted)
    {
        //起动图片和关闭图片活动 上面是已经打开的结构，下面那个部分是没打开的结构
        if (seleted)
        {
            // The selected look is 30 units wider and sits 8 units further right, at 110 versus
            // 102.
            tabBg.spriteName = "buttonListSelected";
            tabBg.SetDimensions(110, 70);
            tabBg.transform.localPosition = new Vector3(110, -47);
            tabName.effectColor = new Color(0.34901962f, 0.13333334f, 0.06666667f);
        }
        else
        {
            tabBg.spriteName = "buttonListNormal";
            tabBg.SetDimensions(80, 70);
            tabBg.transform.localPosition = new Vector3(102, -47);
            tabName.effectColor = new Color(0.08235294f, 0.16470589f, 0.29803923f);
        }
    }
    /// <summary>
    /// 显示或隐藏类型提示
    /// </summary>
    /// <param name="isShow"></param>
    /// <param name="obligateMsg"></param>
    public void noticeShowOrHide(bool isShow, int noticeNum)
    {
        if (isShow)
        {
        }
        else
        {
        }
    }

    /// <summary>
    /// 显示或隐藏动态类型提示
    /// </summary>
    /// <param name="isShow"></param>
    /// <param name="obligateMsg"></param>
    public void obligateShowOrHide(bool isShow, string obligateMsg)
    {
       
    }
}
