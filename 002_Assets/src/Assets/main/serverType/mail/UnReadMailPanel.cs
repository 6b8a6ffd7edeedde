using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class UnReadMailPanel : MonoBehaviour, ITabbed
{		
	
	void Start ()
	{
		this.gameObject.name = "UnReadMailPanel";
		transform.localScale = Vector3.one;
	}

    // interface of inited
    public void init()
    {
		MailDataCenter.currentTabName = "unRead";
		Facade.Instance.SendNotification ("sMailList");
		MailWindow.instance.index = 0;
        MailWindow.instance.addNewMessage(MailDataCenter.noRead, 0);
    }

    // interface of removed
    public void dispose()
    {
    }

    // interface if has been created
    public bool isCreated()
    {
        return true;
    }

    // get the title of tab
    public string getTitle()
    {
        return LanUtil.getValue(100039);
    }

    public string getEnglishTitle()
    {
        return "UnReadedMail";
    }
}
