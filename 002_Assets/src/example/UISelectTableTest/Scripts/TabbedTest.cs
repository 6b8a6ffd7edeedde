/*
 * Example tab page for TabbedPane. It implements ITabbed with empty init and dispose, a localized
 * title and the name "tab1", and builds one labelled button when started.
 */
using AssemblyCSharp;
using UnityEngine;

public class TabbedTest : MonoBehaviour, ITabbed
{
    private Button button;

    void Start()
    {
        createChildren();
    }

    protected void createChildren()
    {
        this.gameObject.transform.localScale = Vector3.one;

        button = UICreate.createButton(this.gameObject, "button", 0, 0, 154, 56, 28);
        button.setLocation(200, -50, -10);
        button.setSize(150, 30);
        button.setText("list button");
    }

    public void init()
    {
    }

    public void dispose()
    {
    }

    /// <summary>
    /// 是否创建
    /// </summary>
    /// <returns></returns>
    public bool isCreated()
    {
        return true;
    }

    public string getTitle()
    {
        // TabbedPane uses this for the button text and getEnglishTitle for the content object's
        // name.
        return LanUtil.getValue(110211);
    }

    public string getEnglishTitle()
    {
        return "tab1";
    }
}
