/*
 * Builds one day tab of the continuous recharge view from a ContinueRechargeData record: a
 * background sprite, an ink image and two coloured labels, each drawn above the sprite by depth.
 */
using UnityEngine;

public class ContinueDayTab : MonoBehaviour
{
    public int day = 0;
            
    
    public UISprite SetUI(ContinueRechargeData data)
    {
        // Copies the record's day onto the component; SetUI is where it is set.
        day = data.day;    
        UISprite button = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("activity", data.dayItemId), 0, 0, 1, 1, 0);
        button.depth = 3;

        UIAtlasImage jianti = UICreate.createUIAtlasImage(button.gameObject, UrlManager.ModuleAtlasPath("ContinueRecharge", "UI_chongzhilianxu_shuimo1"), -38, 9, 32, 100);      
        // Depths are relative to the sprite's depth of 3, so the image sits at 5, the day label at
        // 6 and the title label at 5.
        jianti.setDepth(button.depth + 2);
        //创建文本
        UILabel tex = UICreate.createLabel(button.gameObject, "[ffe600]" + data.dayStr, 0, 0, 100, 30, 18);
        tex.depth = button.depth + 3;
        tex.pivot = UIWidget.Pivot.TopLeft;
        tex.transform.localPosition = new Vector2(-48, 45);
        // The width stays at 100 and the height grows to fit dayStr, downward from the top-left
        // pivot.
        tex.overflowMethod = UILabel.Overflow.ResizeHeight;
        tex.effectStyle = UILabel.Effect.None;
        //创建文本
        UILabel tex2 = UICreate.createLabel(button.gameObject, "[e1dcaf]" + data.dayTitleMsg, -35, -50, 100, 30, 18);
        tex2.depth = button.depth + 2;
        tex2.effectStyle = UILabel.Effect.Outline;
        // The outline colour is RGB 145, 44, 0, with each part divided by 255 into the 0 to 1
        // range.
        tex2.effectColor = new Color(145 / 255f, 44 / 255f, 0 / 255f);
               
        return button;
    }
}
