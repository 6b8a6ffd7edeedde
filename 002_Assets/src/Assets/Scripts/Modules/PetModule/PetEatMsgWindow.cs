/*
 * Shows a one-off popup with the results of feeding a pet. Callers store the results with the
 * static SetPetEatData, get the single window through getIntance and open it with ShowWindow. The
 * UI is built when the window starts and reads those statics. The OK button destroys the window,
 * which also zeroes the statics for the next use.
 */
using UnityEngine;

public class PetEatMsgWindow : HintWindow
{
    /// <summary>
    /// Feed count shown in the first label; ShowWindow sets it after calling show().
    /// </summary>
    private int eatCount = 0;
    private static PetEatMsgWindow instance;
    private static double petExp;
    private static double petLimitMinAtk;
    private static double petLimitMaxAtk;
    private static double petOldLvl;
    private static double petNowLvl;

    /// <summary>
    /// Every argument defaults to zero, and a zero hides its line: exp needs petExp above 0, attack
    /// needs max above min, level needs nowLvl above oldLvl. Levels arrive as int but are stored as
    /// double.
    /// </summary>
    public static void SetPetEatData(double PetExp = 0, double limitMinAtk = 0, double limitMaxAtk = 0, int oldLvl = 0, int nowLvl = 0)
    {
        petExp = PetExp;
        petLimitMinAtk = limitMinAtk;
        petLimitMaxAtk = limitMaxAtk;
        petOldLvl = oldLvl;
        petNowLvl = nowLvl;
    }
    
    /// <summary>
    /// Creates the window on a new object under the main UI root on the first call and returns that
    /// same component afterwards.
    /// </summary>
    public static PetEatMsgWindow getIntance()
    {
        if (instance == null)
        {
            GameObject go = UICreate.createGameObject(DataUtils.getMainUIGo, 0, 0, 0);
            instance = go.AddComponent<PetEatMsgWindow>();
            go.name = "PetEatMsgWindow";
        }
        return instance;
    }

    protected override void OnStart()
    {
        hideBg = true;

        initUI();
    }

    private void initUI()
    {
        PopupUtil.showTransparentBg(0);
        Image bg = UICreate.createImage(content, UrlManager.GetImagesPath("bg/bg_fqts.png"), 0, 0, 50, 50);
        bg.setSize(850, 356);

        // The collider is far larger than the 850 by 356 image, so it catches touches well outside
        // the visible popup.
        bg.gameObject.AddComponent<BoxCollider>().size = new Vector2(2000, 1000);
        Image arrowImg = UICreate.createImage(bg.gameObject, UrlManager.GetImagesPath("bg/bg_fqts_icon2.png"), 0, 100, 50, 50);
        arrowImg.setSize(130, 123);
        arrowImg.setDepth(1);

        // 获得经验
        UILabel labExp = UICreate.createLabelType(bg.gameObject, LanUtil.getValue(310236) + eatCount.ToString() + LanUtil.getValue(310237), 101, 0, 0, 740, 100, 28);
        labExp.pivot = UIWidget.Pivot.Left;
        labExp.transform.localPosition = new Vector3(- 330, 10);
        labExp.spacingY = 10;
        if(petExp > 0)
            UICreate.createLabel(bg.gameObject, string.Format(LanUtil.getValue("105220"), petExp), -300, -60, 100, 30, 20);
        // 攻击加成
        if(petLimitMaxAtk > petLimitMinAtk)
            UICreate.createLabel(bg.gameObject, string.Format(LanUtil.getValue("105221"), petLimitMinAtk, petLimitMaxAtk), -300, -90, 100, 30, 20);
        // Example: oldLvl 3 and nowLvl 5 adds the level line, with an arrow turned -90 degrees
        // beside it; equal levels add nothing.
        if (petNowLvl > petOldLvl)
        {
            // 宠物等级
            UILabel labPetLvl = UICreate.createLabel(bg.gameObject, string.Format(LanUtil.getValue("105222"), petOldLvl, petNowLvl), -40, -90, 100, 30, 20);
            UISprite up = UICreate.createUISprite(labPetLvl.gameObject, "up_arrow", 195, 0);
            up.transform.eulerAngles = new Vector3(0, 0, -90);
            up.SetDimensions(22, 33);
            up.depth = 1;
        }
        Button okBtn = UICreate.createButton(content, LanUtil.getValue(105223), 0, -140, 154, 56, 28);
        okBtn.setDepth(1);
        okBtn.styleName = "ButtonOrange";
        okBtn.onClick = CloseWindow;
    }
        
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        content.transform.localPosition = Vector2.zero;
    }
    
    private void CloseWindow(GameObject go)
    {
        destroy();
    }

    public void ShowWindow(int eatCount)
    {
        show();
        this.eatCount = eatCount;
    }
    
    /// <summary>
    /// Clears the shared results before the base teardown, so a later popup shows only what the
    /// next SetPetEatData call supplies.
    /// </summary>
    public override void destroy()
    {
        petExp = 0;
        petLimitMinAtk = 0;
        petLimitMaxAtk = 0;
        petOldLvl = 0;
        petNowLvl = 0;

        base.destroy();
    }
}
