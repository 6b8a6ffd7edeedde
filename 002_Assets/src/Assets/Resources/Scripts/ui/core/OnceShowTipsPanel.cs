/*
 * Shows a one-off team prompt popup keyed by a team config id. GetObject attaches the component to
 * a new object under the main panel, and SetUIData must then be called to build its UI. The static
 * promptSign dictionary remembers ids across instances: an id mapped to false makes SetUIData
 * close the panel at once, and ClearData forgets all ids. The window offers a close button, a go
 * button that sends "SconfirmPushCopy", a checkbox that turns TeamManager's tip flag off, and a
 * countdown whose callback destroys the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
public class OnceShowTipsPanel : BasePanel
{
    private int WIDTH = 180;
    private int HEIGHT = 240;
    /// <summary>
    /// Shared by every instance; entries persist until ClearData is called.
    /// </summary>
    private static Dictionary<string, bool> promptSign = new Dictionary<string, bool>();
    public static OnceShowTipsPanel GetObject()
    {
        GameObject drag_gameObject = UICreate.createGameObject(DataUtils.getMainPanelGo, 0, 0, 0);

        return drag_gameObject.AddComponent<OnceShowTipsPanel>();
    }

    protected override void OnStart()
    {
        gameObject.name = "OnceShowTipsPanel";
        transform.localPosition = new Vector3(-20 + 4, -13 - 3, -500);
        
    }

    public void SetUIData(string id,CallbackEnter Click = null)
    {
        // Each call adds a UIPanel with a fresh depth from PopupUtil, so this popup sorts above
        // popups opened before it.
        UIPanel panel = base.gameObject.AddComponent<UIPanel>();
        panel.depth = PopupUtil.getNewDepth();


        // StartAt makes NGUI draw this panel from the fixed startingRenderQueue set on the next
        // line instead of an automatic value.
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 3580 + 10;
        // The first time an id is seen, it is recorded as true and the UI is built. A later call
        // with the same id builds the UI again unless the entry has been set to false.
        if (!promptSign.ContainsKey(id))
        {
            promptSign.Add(id, true);
        }

        else
        {
            if (!promptSign[id])
            {
                CloseClick(null);
                return;
            }


        }


        GameObject backGround = UICreate.createGameObject(base.gameObject, 0, 0, 0);


        UISprite tihile2 = UICreate.createUISprite(backGround, "window_title1", 0, 170, null, MyUISettings.atlas4);
        tihile2.SetDimensions(580, 40);
        tihile2.depth = 15;


        UISprite bg2 = UICreate.createUISprite(backGround, "window_bg", 0, 0, null, MyUISettings.atlas4);
        bg2.SetDimensions(500, 330);
        bg2.depth = 14;


        UISprite bg2_inner = UICreate.createUISprite(backGround, "window_title2", 0, -164, null, MyUISettings.atlas4);
        bg2_inner.SetDimensions(529, 20);
        bg2_inner.depth = 15;

        UISprite bg2_leftButtom = UICreate.createUISprite(backGround, "window_bg3_1", -33, -60, null, MyUISettings.atlas4);
        bg2_leftButtom.SetDimensions(430, 200);
        bg2_leftButtom.depth = 14;

        UISprite bg2_rightButtom = UICreate.createUISprite(backGround, "window_bg3_1", 26, -60, null, MyUISettings.atlas4);
        bg2_rightButtom.SetDimensions(430, 200);
        bg2_rightButtom.depth = 14;
        // The right half reuses the left sprite turned 180 degrees about Y, so the two halves
        // mirror each other.
        bg2_rightButtom.transform.localEulerAngles = new Vector3(0, -180, 0);


        UISprite bg2_midlle = UICreate.createUISprite(backGround, "window_bg3_2", 0, -77, null, MyUISettings.atlas4);
        bg2_midlle.SetDimensions(500, 150);
        bg2_midlle.depth = 14;

        UISprite bg2_right = UICreate.createUISprite(backGround, "window_tittle_right", 255, 113, null, MyUISettings.atlas4);
        bg2_right.SetDimensions(11, 122);
        bg2_right.depth = 14;


        UISprite bg1 = UICreate.createUISprite(backGround, "board2", 0, 11, null, null);
        bg1.SetDimensions(456, 204);
        bg1.depth = 16;
        Image img1 = UICreate.createImage(backGround.gameObject, UrlManager.GetImagesPath("bg/kj2.png"), 0, 70, 80, 80);
        img1.setEnable(true);
        img1.setGray(false);
        img1.setDepth(14);
        CustomInlayButton btnClose = UICreate.createCustomInlayButton(base.gameObject, "BtnClose", "btn_close", "click_Mask", "", 255, 130, CloseClick, "MyUISettings", false);
        btnClose.setSize(56, 56);
        btnClose.depth = 20;
        
        // "[3c646e]" is an NGUI colour tag. The team name comes from the "team" config under
        // "<id>.name", which is the same lookup fed into the hint text.
        string name1 = "[3c646e]" + JsonUtil.getString(ConfigManager.getInstance().getMiniJson("team"), id+".name");
        string hintText =string.Format(LanUtil.getValue(281126), JsonUtil.getString(ConfigManager.getInstance().getMiniJson("team"), id + ".name"));
        UILabel hintTitle = UICreate.createLabel(backGround.gameObject, "", 0, 133, 100, 30);
        hintTitle.effectStyle = UILabel.Effect.None;
        hintTitle.fontSize = 24;
        hintTitle.depth = 17;
        hintTitle.pivot = UIWidget.Pivot.Center;
        hintTitle.text = name1;
        
        UILabel label1 = UICreate.createLabelType(backGround.gameObject, "", 107024, -210, 0, 420, 26);
        label1.pivot = UIWidget.Pivot.Top;
        label1.spacingY = 2;
        label1.depth = 17;
        label1.text = hintText;

        CheckBox vip_toggel = UICreate.createCheckBox(backGround.gameObject, LanUtil.getValue(281127), -77, -60);
        vip_toggel.setDepth(17);
        // += adds this handler alongside any handlers already on the checkbox.
        vip_toggel.onClick += OnCheckBoxClick;

        Button ActInEventbtn = UICreate.createButton(backGround.gameObject, LanUtil.getValue(102114), 0, -123, 154, 56, 28);
        ActInEventbtn.name = "Gotobtn";
        ActInEventbtn.styleName = "ButtonOrange";
        ActInEventbtn.setDepth(17);
        
        ActInEventbtn.setSize(150, 55);
        ActInEventbtn.onClick = onClickHandler;

        UISpriteCountDown ck = UICreate.create<UISpriteCountDown>(backGround.gameObject, 0, 0, 0);
        ck.transform.localPosition = new Vector3(0, 70);
        ck.transform.parent = backGround.gameObject.transform;
        // TOCloseClick takes no GameObject, unlike CloseClick, because it is passed as the
        // countdown's callback.
        ck.show(9, "Renwu_a",TOCloseClick);

       

    }

    private void OnCheckBoxClick(GameObject go)
    {
        CheckBox checkbox = go.GetComponent<CheckBox>();
        // Checking the box sets isShowtip to false, and unchecking it sets it back to true.
        TeamManager.GetInstance().isShowtip = !checkbox.Selected;
    }

    private void TOCloseClick()
    {
        GameObject.Destroy(base.gameObject);
    }

    private void CloseClick(GameObject go)
    {
        GameObject.Destroy(base.gameObject);
    }
    private void onClickHandler(GameObject go)
    {
        AppFacade.getInstance().SendNotification("SconfirmPushCopy");
        GameObject.Destroy(base.gameObject);
    }


    /// <summary>
    /// After this call, every id is treated as seen for the first time again.
    /// </summary>
    public static void ClearData()
    {
        promptSign.Clear();
    }


}
