/*
 * Popup for a single red packet, looked up by uuid from MarryManager and drawn over a
 * half-transparent full-screen backdrop whose tap hides the popup. Init picks a panel by state:
 * state 1 shows the open panel, whose button sends "SRedGiftBasicInfo". States 2 and 3 show the
 * result panel with the sender, the player's own amount or an end notice, and a scrolling list of
 * openers drawn with MarryRedMoneyCell; state 0 changes neither panel. Each panel is built once
 * and afterwards toggled and refreshed, with every widget depth offset from the depth passed to
 * Init. The nested mediator, registered on the first Init and removed in OnDestroy, hides the
 * popup on "rGetGiveRedPacket" and re-runs Init on "updateRedPacketInfo".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using msg;

public class MarryRedPacketTip : MonoBehaviour
{
    private AssemblyCSharp.MarryRedPacketTipMediator mediator;
    private RedGiftInfo m_redPointInfo;
    private GameObject m_canGive;
    private GameObject m_canOpen;
    private GameObject m_allGet;

    /// <summary>
    /// Base depth from Init: the backdrop uses it, and panel widgets sit at +1 to +4 above it.
    /// </summary>
    private int m_deth;
    private UILabel m_openName;
    private UIAtlasImage m_openIcon;
    private UILabel m_openDes;


    private UIAtlasImage m_getIcon;
    private UILabel m_getName;
    private UISprite m_getMoneyIcon;
    private UILabel m_getMoney;
    private UILabel m_endTip;
    private UILabel m_downTip;
    private GameObject m_dragList;

    private UILabel m_moneyNum;
    private UILabel m_count;
    private UILabel m_countAll;

    private int m_countInt;
    private int m_maxCount;
    private int m_minCount;
    private int xianMeng;
    private NumberInput m_numInput;
    private UIPanel bgGameObject;
    /// <summary>
    /// Safe to call again, as Updata does: the backdrop and the mediator are created only on the
    /// first call, and later calls just reapply the depth and redraw.
    /// </summary>
    public void Init(string uuid,int deth)
    {
        m_deth = deth;
        if (bgGameObject==null)
        {
            bgGameObject = UICreate.create<UIPanel>(gameObject,0f,0f,0f);
            // A 1236x740 sprite at half alpha dims the screen, and tapping it runs Onclose.
            var bg = UICreate.createUISprite(bgGameObject.gameObject, "black_bg", 0f, 0f, Onclose);
            bg.color = new Color(1f,1f,1f,0.5f);
            bg.SetDimensions(1236,740);
            bg.depth = deth;
            bgGameObject.depth = deth;
        }
        else
        {
            bgGameObject.depth = deth;
        }
        // If the uuid is unknown, the info is null, no panel changes, and the mediator is still
        // registered below.
        m_redPointInfo = MarryManager.GetInstance().ReturnRedPacketInfo(uuid);
        if (m_redPointInfo!=null)
        {
            switch (m_redPointInfo.state)
            {
                case 0:
                    break;
                case 1:
                    ShowOpen();
                    break;
                case 2:
                case 3:
                    ShowHaveGet();
                    break;
            }
        }
        // The guard keeps a repeated Init from registering a second mediator under the same name.
        if (mediator == null)
        {
            mediator = new AssemblyCSharp.MarryRedPacketTipMediator(this);
            AppFacade.getInstance().RegisterMediator(mediator);
        }
    }

    public void Updata()
    {
        // A hidden popup ignores update notifications, so it refreshes only while shown and only
        // after a packet has been loaded.
        if (gameObject.activeInHierarchy && m_redPointInfo != null)
        {
            Init(m_redPointInfo.uuid, m_deth);
        }
    }

    /// <summary>
    /// Accepts num only within [m_minCount, m_maxCount]. Above the maximum it shows 272021 when the
    /// maximum equals xianMeng and 272022 otherwise; below the minimum it shows 272020. For
    /// example, with min 1 and max 10, 12 is rejected and 5 is stored.
    /// </summary>
    private void OnSure(int num)
    {
        if (num > m_maxCount)
        {

            if (m_maxCount == xianMeng)
            {
                FloatTextControl.Show(LanUtil.getValue(272021));
            }
            else
            {
                FloatTextControl.Show(LanUtil.getValue(272022));
            }
        }
        else if (num < m_minCount)
        {
            FloatTextControl.Show(LanUtil.getValue(272020));
        }
        else
        {
            m_countInt = num;
            m_count.text = m_countInt + "";
        }
    }

    /// <summary>
    /// Tints the pressed sprite and restores white on release.
    /// </summary>
    private void ButtonPress(GameObject go, bool state)
    {
        if (state)
        {
            go.GetComponent<UISprite>().color = new Color(1f, 1f, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = Color.white;
        }
    }

    private void ShowOpen()
    {
        // ShowAndHide tolerates panels that were never built, so the other two panels are hidden
        // only if they exist.
        ShowAndHide(m_allGet, false);
        ShowAndHide(m_canGive, false);
        if (m_canOpen==null)
        {
            m_canOpen = UICreate.createGameObject(bgGameObject.gameObject, 0, 0, 0);
            UIAtlasImage bg = UICreate.createUIAtlasImage(m_canOpen, UrlManager.ModuleAtlasPath("league", "xmhb_bg"), 0, 0, 252, 290);
            bg.setDepth(m_deth+1);
            bg.enable = false;
            // The sender's name carries the same NGUI colour tag the list cell uses for states 1
            // and 2.
            m_openName = UICreate.createLabelType(m_canOpen, "[41ff00]"+m_redPointInfo.name, 116, 0, 115, 1, 1, 20);
            m_openName.depth = m_deth+2;
            m_openIcon = UICreate.createUIAtlasImage(m_canOpen, UrlManager.ModuleAtlasPath("chat", m_redPointInfo.occ + ""), 
                0, 66, 60, 60);
            m_openIcon.setDepth(m_deth+2);
            UIAtlasImage openIcon = UICreate.createUIAtlasImage(m_canOpen, UrlManager.ModuleAtlasPath("league", "xmhb_kai"),
                0, -66, 86, 88);
            openIcon.setDepth(m_deth + 2);
            // The open button is the only trigger for the open request.
            openIcon.onClick = OnClickOpen;
            var desLabel = UICreate.createLabelType(m_canOpen, LanUtil.getValue(272010), 116, 0, -123, 1, 1, 18);
            desLabel.depth = m_deth + 1;
            // The effect is placed at (0, -66), the same spot as the open button.
            UICreate.createEffect(m_canOpen,UrlManager.ModelPath("GUI_hongbao","effects/mainUI"),
                0,-66,0,null,true);
        }
        else
        {
            ShowAndHide(m_canOpen, true);
            m_openName.text = "[41ff00]"+ m_redPointInfo.name;
            m_openIcon.Url = UrlManager.ModuleAtlasPath("chat", m_redPointInfo.occ + "");
        }
    }
  
    /// <summary>
    /// Shows the result panel for states 2 and 3 and hides the other two panels.
    /// </summary>
    private void ShowHaveGet()
    {
        ShowAndHide(m_canOpen, false);
        ShowAndHide(m_canGive, false);
        if (m_allGet == null)
        {
            m_allGet = UICreate.createGameObject(bgGameObject.gameObject, 0,0,0);
            m_allGet.name = "allGet";
            UIAtlasImage bg = UICreate.createUIAtlasImage(m_allGet, UrlManager.ModuleAtlasPath("league", "xmhb_bg3"), 0, 0, 252, 390);
            bg.setDepth(m_deth+1);
            bg.enable = false;
            var labelDes = UICreate.createLabelType(m_allGet, LanUtil.getValue(272006), 116, 0, 134 + 43, 1, 1, 20);
            labelDes.depth = m_deth + 3;
            UIAtlasImage closeIcon = UICreate.createUIAtlasImage(m_allGet, UrlManager.ModuleAtlasPath("charge", "bg_huodongqipao_3"),
               99, 135 + 41, 32, 34);
            closeIcon.onClick = Onclose;
            closeIcon.setDepth(m_deth + 4);
            UIAtlasImage dibj = UICreate.createUIAtlasImage(m_allGet, UrlManager.ModuleAtlasPath("league", "xmhb_kuang1"),
                0, 113, 222, 70);
            dibj.enable = false;
            dibj.setDepth(m_deth+2);
            m_getIcon = UICreate.createUIAtlasImage(dibj.gameObject, UrlManager.ModuleAtlasPath("chat", m_redPointInfo.occ + ""),
                -77, 0, 60, 60);
            m_getIcon.setDepth(m_deth+3);
            m_getIcon.enable = false;
            m_getName = UICreate.createLabelType(dibj.gameObject, string.Format(LanUtil.getValue(272014), m_redPointInfo.name),
                116, 26, 0, 1, 1, 20);
            m_getName.depth = m_deth+4;
            m_downTip = UICreate.createLabelType(m_allGet, "", 116, 0, -174, 245, 30, 20);
            m_downTip.depth = m_deth + 2;
            m_downTip.pivot = UIWidget.Pivot.Center;
            m_downTip.transform.localPosition = new Vector3(0,-174);
            SedEndTip();
            // On first build, state 3 gets the end notice, while state 2 gets the player's own
            // amount with a money icon.
            if (m_redPointInfo.state == 3)
            {
                m_endTip = UICreate.createLabelType(m_allGet, LanUtil.getValue(272015), 116, 0, 45, 1, 1, 20);
            }
            else
            {
                m_getMoney = UICreate.createLabelType(m_allGet, m_redPointInfo.selfValue+"", 116, -18, 52, 1, 1, 20);
                m_getMoney.depth = m_deth+3;
                m_getMoneyIcon = UICreate.createUISprite(m_getMoney.gameObject, "money_3", 31, 0, null, null);
                m_getMoneyIcon.SetDimensions(42, 32);
                // Anchoring the icon to the amount label's right edge (relative 1) keeps it beside
                // the number whatever the number's width.
                m_getMoneyIcon.SetAnchor(m_getMoney.gameObject, 2, -6, 48, 6);
                m_getMoneyIcon.leftAnchor.relative = 1f;
                m_getMoneyIcon.depth = m_deth + 3;
            }
            // The list container must exist before UpdataList runs, which is why UpdataList is
            // called only after this line on first build.
            m_dragList = UICreate.initDragPanel(m_allGet.transform, "", new Vector4(0f, -62f, 247f, 160f), m_deth + 2, true, null, UIScrollView.Movement.Vertical);
            m_dragList.transform.localPosition = new Vector3(0f, -12f, 0f);
            UpdataList();
        }
        else
        {
            ShowAndHide(m_allGet, true);
            m_getIcon.Url = UrlManager.ModuleAtlasPath("chat", m_redPointInfo.occ + "");
            m_getName.text = string.Format(LanUtil.getValue(272014), m_redPointInfo.name);
            // Switching to state 3 on a rebuilt panel shows the end notice and hides the amount
            // and its icon, and the else branch reverses this.
            if (m_redPointInfo.state == 3)
            {
                if (m_endTip!=null)
                {
                    m_endTip.gameObject.SetActive(true);
                }
                else
                {
                    m_endTip = UICreate.createLabelType(m_allGet, LanUtil.getValue(272015), 116, 0, 60, 1, 1, 20);
                }
                if (m_getMoneyIcon != null)
                {
                    m_getMoneyIcon.gameObject.SetActive(false);
                }
                if (m_getMoney!=null)
                {
                    m_getMoney.gameObject.SetActive(false);
                }
            }
            else
            {
                if (m_getMoney != null)
                {
                    m_getMoney.text = m_redPointInfo.selfValue + "";
                    m_getMoney.gameObject.SetActive(true);
                }
                else
                {
                    m_getMoney = UICreate.createLabelType(m_allGet, m_redPointInfo.selfValue + "", 116, -13, 52, 1, 1, 20);
                    m_getMoney.depth = m_deth + 3;
                }
                if (m_getMoneyIcon==null)
                {
                    m_getMoneyIcon = UICreate.createUISprite(m_allGet, "money_2", 31, 52, null, null);
                    m_getMoneyIcon.SetDimensions(42, 32);
                    m_getMoneyIcon.SetAnchor(m_getMoney.gameObject, 2, -6, 48, 6);
                    m_getMoneyIcon.leftAnchor.relative = 1f;
                    m_getMoneyIcon.depth = m_deth + 3;
                }
                else
                {
                    m_getMoneyIcon.gameObject.SetActive(true);
                }
                // Forces the icon sprite on every non-state-3 refresh, whichever sprite it was
                // created with.
                m_getMoneyIcon.spriteName = "money_2";
                if (m_endTip != null)
                {
                    m_endTip.gameObject.SetActive(false);
                }
                
            }
            UpdataList();
            SedEndTip();
        }
    }
    private void ShowAndHide(GameObject obj, bool isshow)
    {
        if (obj != null)
        {
            obj.SetActive(isshow);
        }
    }
    /// <summary>
    /// Only a packet in state 1 sends the request, which carries just the uuid.
    /// </summary>
    private void OnClickOpen(GameObject objGameObject)
    {
        if (m_redPointInfo.state==1)
        {
            RedGiftBasicInfo rg = new RedGiftBasicInfo();
            rg.uuid = m_redPointInfo.uuid;
            AppFacade.getInstance().SendNotification("SRedGiftBasicInfo", rg);
        }
    }

    /// <summary>
    /// Closing only deactivates the GameObject: the mediator stays registered, and Updata is
    /// skipped until the popup is active again.
    /// </summary>
    public void CloseOpen()
    {
        gameObject.SetActive(false);
    }

    public void Onclose(GameObject go)
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the opener list from m_redPointInfo.open, each element becoming the data of one
    /// MarryRedMoneyCell, which accepts OpenRedPerson entries.
    /// </summary>
    public void UpdataList()
    {
        DragNewSet.CreateDragList<MarryRedMoneyCell>(m_dragList, 1, 37, 233, "",
            m_redPointInfo.open.ToArray().ToList<object>(), null);
    }

    void OnDestroy()
    {
        // Removes the mediator by its MediatorName, which is the NAME constant passed to the base
        // constructor.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }
    private void SedEndTip()
    {
    }
}

namespace AssemblyCSharp
{
    public class MarryRedPacketTipMediator : PureMVC.Patterns.Mediator
    {
        /// <summary>
        /// `new` hides the base NAME, and this value is the name under which the mediator is
        /// registered and removed.
        /// </summary>
        public new const string NAME = "MarryGuildRedPacketTipMediator";
        public MarryRedPacketTipMediator(object viewComponent) : base(NAME, viewComponent) { }
        public MarryRedPacketTip getView()
        {
            return ViewComponent as MarryRedPacketTip;
        }

        public override System.Collections.Generic.IList<string> ListNotificationInterests()
        {
            return new List<string>() { "rGetGiveRedPacket", "updateRedPacketInfo", "rGetOpenPacket" };
        }

        public override void HandleNotification(PureMVC.Interfaces.INotification notification)
        {
            var name = notification.Name;
            var obj = notification.Body;
            switch (name)
            {
                case "rGetGiveRedPacket":
                    getView().CloseOpen();
                    break;
                case "updateRedPacketInfo":
                    getView().Updata();
                    break;
                // Listed among the interests above, but handled with no action.
                case "rGetOpenPacket":
                    break;
            }
        }
    }
}
