using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ReadMailPanel : MonoBehaviour, ITabbed
{	
	void Start ()
	{
		this.gameObject.name = "ReadMailPanel";
		transform.localScale = Vector3.one;
	}
    // interface of inited
    public void init()
    {
    	MailDataCenter.currentTabName = "haveRead";
		MailWindow.instance.index = 0;
        MailWindow.instance.addNewMessage(MailDataCenter.haveRead, 0);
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
        return LanUtil.getValue(100038);
    }

    public string getEnglishTitle()
    {
        return "ReadMail";
    }
}
