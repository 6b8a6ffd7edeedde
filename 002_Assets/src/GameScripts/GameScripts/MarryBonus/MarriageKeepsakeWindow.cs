/*
 * Opens a fixed-size window with a tabbed pane holding one MarriageKeepsakePanel tab, plus a
 * LuaButtonList child on the content layer. A mediator created in OnStart is registered with the
 * app facade and removed by name in destroy. Data passed to rJieYuanInfo goes to the panel on the
 * first tab. A coroutine builds the tabbed pane one frame after OnStart, so rJieYuanInfo must not
 * run before that frame has passed.
 */
using UnityEngine;
using System.Collections;

public class MarriageKeepsakeWindow : Window
{
    public static MarriageKeepsakeWindow instance = null;
    private AssemblyCSharp.MarriageKeepsakeMediator mediator = null;
    public LuaButtonList buttonList = null;

    public MarriageKeepsakeWindow()
    {
        // Only the first window built becomes the static instance, and destroy clears it only when
        // this window holds it.
        if (instance == null)
            instance = this;
    }

    protected override void OnStart()
    {
        setSize(1000 , 570);
        StartCoroutine(InitUI());
        mediator = new AssemblyCSharp.MarriageKeepsakeMediator(this);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
        GameObject go = new GameObject();
        buttonList = go.AddComponent<LuaButtonList>();
        go.name = "ButtonList";
        go.layer = content.layer;
        go.transform.parent = content.transform;
        buttonList.gameObject.transform.localPosition = new Vector3(-127f,-7f,0f);
        buttonList.setType(7, "marriage", "ButtonSwitch");
    }

    private TabbedPane tabbed = null;
    private MarriageKeepsakePanel marriagePanel = null;
    IEnumerator InitUI()
    {
        yield return 0;
        if (tabbed == null)
        {
            tabbed = UICreate.createTabbedPane(this.gameObject);
            tabbed.setLocation(42, -96);
            tabbed.setSize(937 , 431);
            tabbed.setBgVisible(true);
            tabbed.needDispose = false;
            tabbed.selectedIndex = 0;
            tabbed.appendTab<MarriageKeepsakePanel>();
        }
    }

    public override void destroy()
    {
        if (marriagePanel != null){
            marriagePanel.dispose();
            marriagePanel = null;
        }
        
        AssemblyCSharp.AppFacade.getInstance().RemoveMediator("MarriageKeepsakeMediator");
        if (instance == this)
            instance = null;
        base.destroy();
    }

    public void rJieYuanInfo(object msg)
    {
        // If the first tab has no panel, the panel found on an earlier call is reused.
        if (tabbed.getPanelByIndex(0) != null)
            marriagePanel = tabbed.getPanelByIndex(0).GetComponent<MarriageKeepsakePanel>();
        marriagePanel.SetData(msg);
    }
}
