/*
 * Volume control drawn as a speaker icon, a caption label and a bar whose fill shows value in
 * steps of 0.2. Start builds the children and snaps value to a step. Each SetValue(true) call
 * advances one step and wraps from full back to muted, which also switches the icon and the label
 * style. SetText must be called before Start to show, because the label reads text only when it is
 * created.
 */
using UnityEngine;

/// <summary>
/// 音量滑动条的UI和逻辑
/// </summary>
public class VolumeSlider : MonoBehaviour
{
    protected UISprite sprite;
    protected UIAtlasUIFilledSprite volumeFg;
    UIAtlasSimpleBg voiceIcon;
    private int index;
    public float value = 0;
    public int depth = 0;
    private UIAtlasSimpleBg volumeBg;

    //滑动条说明文本
    string text;
    UILabel label;
    /// <summary>
    /// 释放组件
    /// </summary>
    public void destroy()
    {
        if (sprite != null) sprite = null;
        if (volumeFg != null) { volumeFg.Clean(); volumeFg = null; }
        if (voiceIcon != null) { voiceIcon.Clean(); voiceIcon = null; }
        if (volumeBg != null) { volumeBg.Clean(); volumeBg = null; }
    }
    // Use this for initialization
    void Start()
    {
        CreateChildren();
    }
    /// <summary>
    /// 创建子元素
    /// </summary>
    private void CreateChildren()
    {
        voiceIcon = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("setting", "speaker"), -94, 5, 47, 35, 0f);
        voiceIcon.setLocation(-94, 5.3f, 0);
        voiceIcon.setDepth(depth);
        voiceIcon.name = "Icon";

        label = UICreate.createLabel(this.gameObject, text, -50, -3, 100, 30, 20);
        label.pivot = UIWidget.Pivot.Right;
        label.depth = depth;
        label.transform.localPosition = new Vector3(-130, 5, 0);
        label.effectStyle = UILabel.Effect.None;
        label.name = "label";
        label.color = Color.black;

        volumeBg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("setting", "volumeBG"), 20, 4, 162, 27, 0f);
        volumeBg.setLocation(20, 4.3f, 0);
        volumeBg.name = "VolumeBg";
        volumeBg.setDepth(depth);

        volumeFg = UICreate.createUIAtlasUIFilledSprite(gameObject,UrlManager.ModuleAtlasPath("setting", "volumeFG"), 20, 4, 158, 23, 0);
        volumeFg.setLocation(20, 4.3f, 0);
        volumeFg.name = "VolumeFg";
        volumeFg.setFillDirection(UISprite.FillDirection.Horizontal); //0横向，1纵向
        volumeFg.setFillAmount(value);
        volumeFg.setDepth(depth + 1);
        SetValue();
    }
    /// <summary>
    /// 设置滑动条的数据
    /// </summary>
    public void SetValue(bool click = false)
    {
        // Snaps to fifths and can step up, e.g. value 0.8 with click gives index 5 and value 1.0;
        // clicking again gives 6, which wraps to 0 and mutes. Needs CreateChildren to have run,
        // since volumeFg is used.
        index = (int)(value * 5);
        if (click) index++;

        // Index 0 and anything from 6 up, such as a value of 1.2 or more, shows as muted.
        if (index >= 6 || index == 0)
        {
            index = 0;
            SetIconEnable(false);
        }
        else SetIconEnable(true);
        value = index * 0.2f;
        volumeFg.setFillAmount(value);
    }
    /// <summary>
    /// 设置滑动条的显示文本
    /// </summary>
    /// <param name="text"></param>
    public void SetText(string text) { this.text = text; }
    /// <summary>
    /// 设置声音图标的状态
    /// </summary>
    public void SetIconEnable(bool isEnable)
    {
        // Does nothing before CreateChildren has made the icon; enabled gives a white, shadowed
        // label and the speaker image, and disabled gives a plain black label and the disSpeaker
        // image.
        if (voiceIcon != null)
        {
            if (isEnable)
            {
                label.color = Color.white;
                label.effectStyle = UILabel.Effect.Shadow;
                voiceIcon.Url = UrlManager.ModuleAtlasPath("setting", "speaker");
            }
            else
            { 
                label.color = Color.black;
                label.effectStyle = UILabel.Effect.None;
                voiceIcon.Url = UrlManager.ModuleAtlasPath("setting", "disSpeaker");
            }
        }
    }
}
