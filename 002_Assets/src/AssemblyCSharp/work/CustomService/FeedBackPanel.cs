/*
 * Builds the feedback tab page, where the player picks one of four categories, enters a title and
 * content, and submits. init builds the widgets once and then requests the saved record. When that
 * reply arrives, setData fills the category, the fields and a contact line chosen by the player's
 * channel. OnSubmit sends the text with isSubmit 1 and then recreates both inputs empty. dispose
 * sends any text left in the fields as a draft with isSubmit 0 before destroying the checkboxes
 * and inputs. The category travels as checkbox index plus one, and the proxy subtracts one on the
 * way back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;

public class FeedBackPanel : MonoBehaviour, ITabbed
{
    /// <summary>
    /// Set at the end of CreateUI, so init builds the widgets only once.
    /// </summary>
    private bool isFinish = false;
    private UILabel typeLabel;
    private CheckBox bugCk;
    private CheckBox suggestCk;
    private CheckBox feedCK;
    private CheckBox otherCk;
    /// <summary>
    /// The boxes are added in the order bug, feed, suggest, other, so feedCK is at index 1 even
    /// though suggestCk is declared before it. This index is what GetType returns and what
    /// SetCheckSelect takes.
    /// </summary>
    private List<CheckBox> ckList;
    private UISprite backFrame;
    private UILabel titleLabel;
    private TextInput titleInput;
    private UILabel contentLabel;
    private TextArea contentInput;
    private UILabel introLabel;
    private Button submitBtn;
    private UILabel contactLabel;
    /// <summary>
    /// Read in Awake from the "sdkContact" config and keyed by channel name. setData uses it.
    /// </summary>
    private Dictionary<string, object> contactConfig;

    private void Awake()
    {
        this.gameObject.name = "FeedBackPanel";
        this.transform.localScale = Vector3.one;
        ckList = new List<CheckBox>();
        contactConfig = ConfigManager.getInstance().getMiniJson("sdkContact") as Dictionary<string, object>;
    }

    private void CreateUI()
    {
        if (this.typeLabel == null)
        {
            this.typeLabel = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(106652), 30, -30, 100, 30, 20);
            this.typeLabel.name = "typeLabel";
        }
        if (this.bugCk == null)
        {
            // The four boxes sit 150 units apart on one row, from x 135 to 585.
            this.bugCk = UICreate.createCheckBox(this.gameObject, LanUtil.getValue(106653), 135, -35);
            this.bugCk.onClick = OnCheckClick;
            this.bugCk.name = "BUGCk";
            this.ckList.Add(bugCk);

        }
        if (this.feedCK == null)
        {
            this.feedCK = UICreate.createCheckBox(this.gameObject, LanUtil.getValue(106654), 285, -35);
            this.feedCK.name = "feedCK";
            this.feedCK.onClick = OnCheckClick;
            this.ckList.Add(feedCK);
        }
        if (this.suggestCk == null)
        {
            this.suggestCk = UICreate.createCheckBox(this.gameObject, LanUtil.getValue(106655), 435, -35);
            this.suggestCk.name = "suggestCk";
            this.suggestCk.onClick = OnCheckClick;
            this.ckList.Add(suggestCk);
        }
        if (this.otherCk == null)
        {
            this.otherCk = UICreate.createCheckBox(this.gameObject, LanUtil.getValue(106656), 585, -35);
            this.otherCk.name = "otherCk";
            this.otherCk.onClick = OnCheckClick;
            this.ckList.Add(otherCk);
        }

        if (this.backFrame == null)
        {
            this.backFrame = UICreate.createUISprite(this.gameObject, "defaultBaseboard3",
                455f, -234f, null, null);
            this.backFrame.SetDimensions(902, 355);
            this.backFrame.name = "backFrame";
            backFrame.depth = 0;
        }

        if (this.titleLabel == null)
        {
            this.titleLabel = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(106657), 30, -84, 100, 30, 20);
            this.titleLabel.name = "titleLabel";
        }
        if (this.titleInput == null)
        {
            this.titleInput = UICreate.createInput(this.gameObject, 90, -75, 100, 30);
            this.titleInput.setSize(440, 27);
            // The title is a single line capped at 40 characters and 40 bytes.
            this.titleInput.maxBytes = 40;
            this.titleInput.maxChars = 40;
            this.titleInput.maxLines = 1;
            this.titleInput.setText("");
            this.titleInput.name = "titleInput";
        }

        if (this.contentLabel == null)
        {
            this.contentLabel = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(106658), 30, -130, 100, 30,
                20);
            this.contentLabel.name = "contentLabel";
        }
        if (this.contentInput == null)
        {
            this.contentInput = UICreate.createArea(this.gameObject, 90, -123, 440, 231);
            this.contentInput.name = "contentInput";
            // Content is capped at 200 characters, 400 bytes and 10 lines.
            this.contentInput.maxBytes = 400;
            this.contentInput.maxChars = 200;
            this.contentInput.maxLines = 10;
            this.contentInput.setText("");
            this.contentInput.SetoverflowMethod(UILabel.Overflow.ResizeHeight);
        }
        if (this.introLabel == null)
        {
            this.introLabel = UICreate.createNormalLabel(gameObject, LanUtil.getValue(106659), 90, -373, 400, 30, 20);
            this.introLabel.pivot = UIWidget.Pivot.TopLeft;
            this.introLabel.spacingY = 3;
            this.introLabel.name = "introLabel";
        }
        
        if (contactLabel == null)
        {
            contactLabel = UICreate.createLabel(gameObject, "", 625, -190, 100, 30, 20);
            contactLabel.spacingY = 10;
            contactLabel.name = "contactLabel";
        }
        if (this.submitBtn == null)
        {
            this.submitBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(106670), 605, -331, 104, 52, 28);
            this.submitBtn.onClick = OnSubmit;
            this.submitBtn.name = "submitBtn";
        }
        isFinish = true;
    }

    private void OnSubmit(GameObject go)
    {
        // The title is checked first, so when both fields are empty only the title alert appears.
        if (titleInput.getText()==null || string.IsNullOrEmpty(titleInput.getText()))
        {
            OperateAlert.getInstance().show(LanUtil.getValue(106671));
        }
        else if (contentInput.getText()==null || string.IsNullOrEmpty(contentInput.getText()))
        {
            OperateAlert.getInstance().show(LanUtil.getValue(106672));
        }
        else
        {
            Hashtable ta = new Hashtable();
            // The category is sent as index plus one. For example, otherCk at index 3 is sent as
            // 4. With no box selected GetType returns 0, so 1 is sent.
            ta["type"] = GetType()+1;
            ta["title"] = titleInput.getText();
            ta["content"] = contentInput.getText();
            ta["isSubmit"] = 1;
            AppFacade.getInstance().SendNotification("sSubmitFb", ta);
            // Destroying and recreating the inputs clears them. A later dispose then finds both
            // fields empty and sends no draft.
            Destroy(titleInput.gameObject);
            Destroy(contentInput.gameObject);
            titleInput = null;
            contentInput = null;
            if (this.titleInput == null)
            {
                this.titleInput = UICreate.createInput(this.gameObject, 90, -75, 100, 30);
                this.titleInput.setSize(440, 27);
                this.titleInput.maxBytes = 40;
                this.titleInput.maxChars = 40;
                this.titleInput.maxLines = 1;
                this.titleInput.setText("");
                this.titleInput.name = "titleInput";
            }
            if (this.contentInput == null)
            {
                this.contentInput = UICreate.createArea(this.gameObject, 90, -117, 440, 231);
                this.contentInput.name = "contentInput";
                this.contentInput.maxBytes = 400;
                this.contentInput.maxChars = 200;
                this.contentInput.maxLines = 10;
                this.contentInput.setText("");
                this.contentInput.SetoverflowMethod(UILabel.Overflow.ResizeHeight);
            }
        }
    }

    /// <summary>
    /// Makes the boxes behave like radio buttons: all are cleared and then the clicked one is set.
    /// The clicked object must carry a CheckBox.
    /// </summary>
    private void OnCheckClick(GameObject go)
    {
        foreach (CheckBox box in ckList)
        {
            box.Selected = false;
        }
        go.GetComponent<CheckBox>().Selected = true;
    }

    /// <summary>
    /// Returns the index of the last selected box in list order. It returns 0 when none is
    /// selected, which is the same as choosing the first box.
    /// </summary>
    private int GetType()
    {
        int i = 0;
        foreach (CheckBox box in ckList)
        {
            if (box.Selected) i = ckList.IndexOf(box);
        }
        return i;
    }

    /// <summary>
    /// The saved record is requested on every init. The reply reaches setData.
    /// </summary>
    public void init()
    {
        if (!isFinish) CreateUI();
        AppFacade.getInstance().SendNotification("sOpenFeedBack");
    }

    public void dispose()
    {
        
        // Nothing is sent when both fields are empty. Any text in either field is saved as a draft
        // with isSubmit 0.
        if ((titleInput.getText() == null && contentInput.getText()==null)
            || (string.IsNullOrEmpty(titleInput.getText()) && string.IsNullOrEmpty(contentInput.getText())))
        {
            
        }
        else
        {
            Hashtable data = new Hashtable();
            data["type"] = GetType()+1;
            data["title"] = titleInput.getText();
            data["content"] = contentInput.getText();
            data["isSubmit"] = 0;
            AppFacade.getInstance().SendNotification("sSubmitFb", data);
        }

        // After this block ckList is null and both inputs are gone.
        if (ckList != null && ckList.Count > 0)
        {
            foreach (CheckBox box in ckList)
            {
                Destroy(box.gameObject);
            }
            ckList.Clear();
            ckList = null;
        }
        if (titleInput!=null)
        {
            Destroy(titleInput.gameObject);
            titleInput = null;
        }
        if (contentInput!=null)
        {
            Destroy(contentInput.gameObject); 
            contentInput = null;
        }
    }


    /// <summary>
    /// Always reports true.
    /// </summary>
    public bool isCreated()
    {
        return true;
    }

    public string getTitle()
    {
        return LanUtil.getValue(106651);
    }
    public string getEnglishTitle()
    {
        return "FeedBack";
    }

    /// <summary>
    /// type must be between 0 and 3, the indices in ckList.
    /// </summary>
    private void SetCheckSelect(int type)
    {
        foreach (CheckBox box in ckList)
        {
            box.Selected = false;
        }
        ckList[type].Selected = true;
    }

    internal void setData(Hashtable data)
    {
        // Any value at or below 0 selects the first box. This includes the -1 the proxy produces
        // when the server's type is 0.
        if (data == null||Convert.ToInt32(data["type"])<=0)
            SetCheckSelect(0);
        else
        {
            SetCheckSelect(Convert.ToInt32(data["type"]));
        }
        // The server's title and content overwrite anything typed in the fields.
        titleInput.Value = data["title"].ToString();
        contentInput.Value = data["content"].ToString();
		// If the channel has its own entry, "<channel>.contact" is read, for example "abc.contact"
		// for channel "abc". Otherwise the shared "other.contact" text is shown.
		if (contactConfig.Keys.Contains(ServerConfig.channel)){
			for (int i = 0; i < contactConfig.Keys.Count; i++) {
				if (contactConfig.Keys.ToArray()[i].ToString()==ServerConfig.channel) {
					contactLabel.text= JsonUtil.getString(contactConfig, ServerConfig.channel + ".contact");
					break;
				}
			}
		}else{
            contactLabel.text= JsonUtil.getString(contactConfig, "other.contact");
        }

    }

    internal void rSubmit(object body)
    {
        // body is the is_summit value forwarded by the proxy. Only 1 shows the confirmation; a
        // saved draft (0) shows nothing.
        int i = ((int)body);
        if (i == 1)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(106673));
        }
    }


}
