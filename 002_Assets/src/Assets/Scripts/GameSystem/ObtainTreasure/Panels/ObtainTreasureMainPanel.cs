/*
 * Builds a description panel with a background sprite and a label anchored at its top-left corner,
 * and keeps the label text in step with an evil value. Which text is shown depends on the scene id
 * rounded down to a thousand. Scene 1081000 shows the content as it is, and 1082000 fills a
 * template with the evil value capped at 100. refreshDate reads an EvilBossPanel message, triggers
 * the exit countdown once and gives throttled warnings. sContent starts null, so refreshDate only
 * reformats the label after setDes has stored a template.
 */
using AssemblyCSharp;
using msg;
using UnityEngine;


public class ObtainTreasureMainPanel : BasePanel
{
    private UILabel des;

    private string sContent;
    /// <summary>
    /// This flag is static, so it is shared by every instance. It stays false after the first
    /// countdown.
    /// </summary>
    public static bool showCountDown = true; 
    protected override void OnStart()
    {
		base.OnStart();
        initUI();
    }

    private void initUI()
    {
        UISprite img = UICreate.createUISprite(gameObject, "board9", 22f, -128f);     
       img.SetDimensions(258,217);
       img.depth = -1;
       // Integer division rounds the id down, for example 1081234 / 1000 * 1000 = 1081000.
       if (MapConfig.currSceneId / 1000 * 1000 == 1081000)
       {
           des = UICreate.createLabelType(this.gameObject, ObtainTreasureManager.getinstance().strForbideen,
             101, 0, 0, 1, 1, 20);
       }
       else
       {
           // The template's {0} gets the evil value, capped at 100, and its {1} gets 100.
           des = UICreate.createLabelType(this.gameObject, string.Format(ObtainTreasureManager.getinstance().strForbideen,
               ObtainTreasureManager.getinstance().getForbiddenEvil() > 100 ?
               100 : ObtainTreasureManager.getinstance().getForbiddenEvil(),
               100),
               101, 0, 0, 1, 1, 20);
       }
       des.pivot = UIWidget.Pivot.TopLeft;
       des.transform.localPosition = new Vector3(-93, -32);
       des.overflowMethod = UILabel.Overflow.ResizeHeight;
       des.spacingY = 2;      
       des.SetDimensions(233, 20);       
    }
    public void setDes(string content)
    {
        int tempAliveId = MapConfig.currSceneId / 1000 * 1000;
        if (tempAliveId == 1081000 && des != null)
        {
            sContent = content;
            des.text = sContent;
        }
        else if (tempAliveId == 1082000)
        {
            sContent = content;
            fillDesc(sContent, ObtainTreasureManager.getinstance().getForbiddenEvil(),
                100);
        }    
    }

    public void refreshDate(object body)
    {
        msg.EvilBossPanel message = body as msg.EvilBossPanel;

        // Once the evil value reaches 100, the float text and the exit countdown are shown a
        // single time.
        if (message.evil >= 100u && showCountDown)
        {
            FloatTextControl.Show(LanUtil.getValue(115049));
            ExitFuBenAlert.getInstance().show(FuBenManager.getInstance().outtime);
            showCountDown = false; 
        }
        if (message.evil >= 85u &&
            message.evil <= 92u)
        {
            // A showTime of 0 means no warning has been shown yet. After that, warnings repeat at
            // most once every 30 seconds of level time.
            if (showTime == 0 || Time.timeSinceLevelLoad > showTime + 30f)
            {
                showTime = Time.timeSinceLevelLoad;
                string tempContent = string.Format(LanUtil.getValue(115111), message.evil);
                FloatTextControl.Show(tempContent);
            }            
        }
        if (sContent != null)
        {
            fillDesc(sContent, (int)message.evil, 100);
        }        
    } 

    internal void refreshContent(string content)
    {
       if (content != null)
       {
           setDes(content);
       }
    }

    public void fillDesc(string str, int val, int max) 
    {
        if (des != null)
        {
			// The value is clamped so the text never goes past 100; for example, 130 is shown as
			// 100.
			val = val > 100 ? 100 : val;
            des.text = string.Format(str, val, max);
        }        
    }
	
    float showTime = 0;  
}
