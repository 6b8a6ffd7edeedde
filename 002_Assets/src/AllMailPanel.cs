/*
 * Tab for the full mail list: init records the tab name, resets the window's index to 0 and
 * requests the mail list, while the other ITabbed members return fixed values or do nothing.
 */
using UnityEngine;
using AssemblyCSharp;

public class AllMailPanel : MonoBehaviour, ITabbed
{
    
    void Start()
    {
        this.gameObject.name = "AllMailPanel";
        this.transform.localScale = Vector3.one;
    }

    public void init()
    {
        MailDataCenter.currentTabName = "all";      //防止切换标签页先后顺序有误
        MailWindow.instance.index = 0;
        PureMVC.Patterns.Facade.Instance.SendNotification("sMailList");
    }

    public void dispose()
    {
    }

    public bool isCreated()
    {
        return true;
    }

    public string getTitle()
    {
        return LanUtil.getValue(100037);
    }

    public string getEnglishTitle()
    {
        return "AllMail";
    }
}
