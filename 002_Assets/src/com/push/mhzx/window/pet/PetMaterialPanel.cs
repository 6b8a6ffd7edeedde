/*
 * Shows a clickable "how to obtain" label that sends the player to a source window. The colour,
 * underline, effect style and position setters store their values for Start when called before it,
 * and change the label directly afterwards. On click, _type 2 opens the dungeon list with dungeon
 * 20400 preselected, if that function is open. Any other type requires level 30 and a reachable
 * activity before opening the activity window; otherwise it shows a notice.
 */
using UnityEngine;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 获得渠道说明
/// </summary>
public class PetMaterialPanel: MonoBehaviour
{
	
	/**获得渠道描述*/
	private UILabel descLabel;


	/// <summary>
	/// Used by Start; setVPositon writes here only while the label does not exist yet.
	/// </summary>
	private Vector3 descPos = Vector3.zero;

	private Color color = Color.yellow;
	
	private bool showUnderLine = false;
	
	private UILabel.Effect textEffectStyle = UILabel.Effect.Shadow;

    /// <summary>
    /// 2 selects the dungeon branch in clickHandler; any other value selects the activity branch.
    /// </summary>
    private int _type = 0;


	void Start ()
	{
		
		// The text starts already wrapped in NGUI's [u] underline markup.
		descLabel = UICreate.createLabel(gameObject, "[u]" + LanUtil.getValue("105472") + "[/u]", 0, 0, 80, 20);
		descLabel.color = color;
		UIEventListener listener = descLabel.gameObject.AddComponent<UIEventListener> ();
		listener.onClick = clickHandler;
		descLabel.transform.localPosition = descPos;
		descLabel.effectStyle = textEffectStyle;
		// When showUnderLine is set, the text gets a second pair of underline tags.
		if (showUnderLine)
			descLabel.text = "[u]" + descLabel.text + "[/u]";


		//添加碰撞
		BoxCollider collider = NGUITools.AddWidgetCollider(descLabel.gameObject);
		UIEventListener listener1 = UIEventListener.Get(descLabel.gameObject);
		// UIEventListener.Get returns the listener added above, and onClick is assigned, not added
		// to, so the handler is still set only once.
		listener1.onClick = clickHandler;
		
	}


  
	
    public void setType(int type)
    {
        this._type = type;
    }

    private void clickHandler(GameObject g)
    {
        int playerLv = PlayerData.getInstance().data.lvl;

        if (2 == _type)
        {
            // The dungeon list opens only if the function check passes, and the dungeon id is set
            // before the menu opens.
            if (MainWinUtil.IsOpenedFunction("20400", true))
            {
                FuBenListWindow.SelectFuBenId = 20400;

                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetInfomationsPanel", -1, 2, null, null));


            }
        }
        else
        {
            // Below level 30 and a failed activity check show the same notice.
            if (playerLv < 30)
            {
                OperateAlert.getInstance().show(LanUtil.getValue("105473"));
            }

            else if (ActivityUtil.canJumpToActivityWindow(100000002))
            {
                ActivityWindow.activityId = 100000002;
            
                 AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));

                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mount", -1, 2, null, null));
            }
            else
            {
                OperateAlert.getInstance().show(LanUtil.getValue("105473"));
            }
        }
    }
   


    public void setColor(Color color)
    {
        this.color = color;
        if (descLabel != null)
            descLabel.color = this.color;

    }

    public void setUnderLine(bool isShowUnderLine)
    {
        showUnderLine = isShowUnderLine;
        // After Start this wraps the current text in another pair of underline tags, whatever the
        // argument.
        if (descLabel != null)
            descLabel.text = "[u]" + descLabel.text + "[/u]";
    }

    public   void setEffectStyle(UILabel.Effect effect)
    {
        textEffectStyle = effect;
        if (descLabel != null)
            descLabel.effectStyle = textEffectStyle;
    }


    public void dispose()
    {
        if (descLabel != null)
        {
            
            // Destroys only the UILabel component; its GameObject remains.
            Destroy(descLabel);
            descLabel = null;
        }
        
    }

    public void setVPositon(Vector3 vpos)
    {
        if (descLabel != null)
        {
            descLabel.transform.localPosition = vpos;

        }
        else
        {
            descPos = vpos;
        }

    }

}
