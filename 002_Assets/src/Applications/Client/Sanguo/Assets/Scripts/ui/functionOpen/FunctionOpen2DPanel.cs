/*
 * Builds a 2D popup from the image names in a FunctionOpen2DVO and gives it an enter button with a
 * ten-second countdown. SetData must run before Start, because Start reads open2DVO to build every
 * image path. Clicking close or enter, or the countdown reaching zero, goes through DoClose.
 * DoClose raises OnClose and then deactivates the object. A timer tick that finds the object
 * inactive destroys it.
 */
using AssemblyCSharp;
using UnityEngine;

public class FunctionOpen2DPanel : MonoBehaviour
{

    private UnityEngine.GameObject conetnt;
    private UISprite sprTopLeft;
    private UISprite sprTitle;
    private UISprite sprContent;
    private UISprite bg;
    private Button btnEnter;
    private int remainTime;
    private FunctionOpen2DVO open2DVO;

    //关闭软引导面板委托
    public UIEventListener.VoidDelegate OnClose;

    public void Start()
    {
        conetnt = UICreate.createGameObject(gameObject, 0, 30, 0);
        UISprite sprClose = UICreate.createUISprite(conetnt, "btn_close", 370, 225, OnClickBtn, null);
        sprClose.depth = 2;
        var closeSel = sprClose.gameObject.GetComponent<BoxCollider>();
        // The collider is offset by minus the sprite's own position, so it centres on the content
        // origin. At 1500 by 1500 it catches a click almost anywhere on the panel as a close.
        closeSel.center = new Vector3(-370, -225);
        closeSel.size = new Vector3(1500, 1500, 0);
        // Turning auto-resize off keeps NGUI from shrinking the collider back to the sprite's
        // size.
        sprClose.autoResizeBoxCollider = false;
        sprClose.name = "BtnClose";

        string bgUrl = string.Format("bg/xgnkq_bg.png");
        string topLeftUrl = string.Format("bg/{0}.png", open2DVO.topLeft);
        string titleUrl = string.Format("bg/{0}.png", open2DVO.title);
        string contentUrl = string.Format("bg/{0}.png", open2DVO.content);

        //背景类
        Image imgbg = UICreate.createImage(conetnt, UrlManager.GetImagesPath(bgUrl));
        imgbg.setDepth(1);

        //左上角
        Image imgTopLeft = UICreate.createImage(conetnt, UrlManager.GetImagesPath(topLeftUrl), -340, 195);
        imgTopLeft.setDepth(3);

        //标题
        Image imgTitle = UICreate.createImage(conetnt, UrlManager.GetImagesPath(titleUrl), 0, 230);
        imgTitle.setDepth(3);


        //内容
        Image imgContent = UICreate.createImage(conetnt, UrlManager.GetImagesPath(contentUrl), (int)open2DVO.contentPos.x, (int)open2DVO.contentPos.y);
        imgContent.setDepth(2);




        //按钮区域
        btnEnter = UICreate.createButton(conetnt, "",0, - 300, 154, 56, 28);
        btnEnter.name = "BtnEnter";
        btnEnter.onClick = this.OnClickBtn;
        btnEnter.setDepth(3);

        isCtreated = true;



        // The first tick fires at once (delay 0) and decrements before drawing, so the button
        // shows 9 first. After nine more one-second ticks it reaches 0 and closes.
        remainTime = 10;
        InvokeRepeating("UpdateRemainTime", 0, 1);
    }

    void UpdateRemainTime()
    {
        remainTime--;
        string enterstr = string.Format(@"{0}({1})", LanUtil.getValue(LanUtil.getValue(310108)), remainTime);
        btnEnter.setText(enterstr);
        // The button text is updated before this check, so the last tick still writes text before
        // the destroy.
        if (!this.gameObject.activeSelf)
        {
            Destroy(gameObject);
            return;
        }
        if (remainTime <= 0) DoClose();
    }


    /// <summary>
    /// Both buttons close the panel. Any other name is ignored.
    /// </summary>
    private void OnClickBtn(UnityEngine.GameObject go)
    {
        string name = go.name;
        switch (name)
        {
            case "BtnClose":
            case "BtnEnter":
                DoClose();
                break;
        }
    }

    private void DoClose()
    {
        if (OnClose != null) OnClose(gameObject);
        this.gameObject.SetActive(false);
    }



    public void SetData(FunctionOpen2DVO vo)
    {
        this.open2DVO = vo;
    }

    private bool isCtreated = false;
}
