/*
 * Shows a hint popup for a special equipment item passed in through SetOpenData: its image, a tip
 * picked from the item id, a button that opens the mall on that item, and a back button.
 * SetOpenData must run before OnStart, because InitUI reads vo straight away.
 */
using UnityEngine;
using AssemblyCSharp;


public class SpeciaEquipOverWindow : HintWindow
{
    private  ToolVO vo;
    protected override void OnStart()
    {
        hideBg = true;
        name = "SpeciaEquipOverWindow";
        InitUI();
    }

    private void InitUI()
    {
        SimpleBg backImg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bg_shouhu.png"), 0, 0, 0, 0, 0);
        // The collider is far larger than the 868 by 394 background, so clicks around the panel
        // land on it.
        backImg.gameObject.AddComponent<BoxCollider>().size = new Vector2(1500, 1000f);
        backImg.setSize(868, 394);

        GameObject imageObj = UICreate.createGameObject(backImg.gameObject, 0f, -13f, 0f);
        PackImage image = imageObj.AddComponent<PackImage>();
        image.Value = vo;
        UILabel tipLabel = null;
        // The 11th character of the id picks the tip. '1' and '2' each have their own text, and
        // any other value shows no tip. Ids shorter than 11 characters make Substring throw.
        if (vo.id.Substring(10, 1) == "1")
        {
            tipLabel = UICreate.createLabel(backImg.gameObject, LanUtil.getValue("105122"), -150, -110, 100, 30, 20);
        }
        else if (vo.id.Substring(10, 1) == "2")
        {
            tipLabel = UICreate.createLabel(backImg.gameObject, LanUtil.getValue("105153"), -150, -110, 100, 30, 20);
        }
        if (tipLabel != null)
        {
            tipLabel.depth = 1;
            tipLabel.pivot = UIWidget.Pivot.Center;
            tipLabel.transform.localPosition = new Vector2(0f, -110f);
        }

        Button btn_hecheng = UICreate.createButton(backImg.gameObject,LanUtil.getValue("105123"), 0, -160, 154, 56, 28);
        btn_hecheng.onClick = buySpeciaEquip;
        btn_hecheng.setDepth(1);

        CustomInlayButton btnClose = UICreate.createCustomInlayButton(base.gameObject, "backBtn", "btn_back",
            "btn_back", "", 300,170, BackClick, "MyUISettings", false);
        btnClose.depth = 1;
        btnClose.onPress = BackPress;
    }

    protected void BackClick(UnityEngine.GameObject go)
    {
        destroy();
    }

    private void BackPress(GameObject go, bool state)
    {
        if (state)
        {
            // A press shrinks the button to 70%; release sets the scale back to one.
            go.transform.localScale = go.transform.localScale * .7f;
        }
        else
        {
            go.transform.localScale = Vector3.one;
        }
    }



   /// <summary>
   ///购买战装
   /// </summary>
   /// <param name="go"></param>
    private void buySpeciaEquip(GameObject go)
    {
        // Opens the mall through the menu notification, then uses MallWindow.instance to jump to
        // the item; the id must parse as a number.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, "4"));
        MallWindow.instance.OpenWindow(double.Parse(vo.id));
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }

    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            // A value that is not a ToolVO leaves vo null.
            vo = data as ToolVO;
        }
    }

    public override void destroy()
    {
        base.destroy();
    }
}
