/*
 * Menu cell for one compound recipe. Its data is a recipe id, which becomes the GameObject name
 * and is used to look up the display name and material needs in CompoundConfig. A click highlights
 * this cell, removes the highlight from the cell held in CompoundCenter.NowCompoundCell, and sends
 * "GetCompoundInfo". Binding data can select the cell on its own, and a red dot shows when the
 * pack holds enough of every material.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class CompoundCell : DragListCell
{
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel scoreLabel;
    private UISprite boadSprite;
	private UISprite tipsIcon;
 
    private object data;
  
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUISprite(gameObject, "btn8", 0, 0);
        boadSprite.SetDimensions(220, 72);
        boadSprite.name = "itemBg";
        nameLabel = UICreate.createLabelType(gameObject, "", 109024, 0, 0, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.effectStyle = UILabel.Effect.None;
       
        nameLabel.transform.localPosition = new Vector3(-10, 0, 0);
        // Hidden at creation; CheckRed turns it on when the materials are enough.
        tipsIcon = UICreate.createUISprite(gameObject, "hongdian", 95,20);
		tipsIcon.depth = 3; 
		tipsIcon.gameObject.SetActive(false);

    }

    void onAllClick(GameObject go)
    {
        // With nothing selected yet, the cell only highlights itself. Clicking the cell that is
        // already selected skips the swap but still sends the notification.
        if (CompoundCenter.NowCompoundCell == null) {

			CompoundCenter.NowCompoundCell = go;
			CompoundCenter.NowCompoundCell.GetComponent<CompoundCell>().resetSelecte(true);
            
		}else {
			if(CompoundCenter.NowCompoundCell != go){
                CompoundCell cell = CompoundCenter.NowCompoundCell.GetComponent<CompoundCell>();
                // The previous selection may not carry a CompoundCell, so the component is checked
                // before the highlight is removed.
                if (cell != null)
                {
                    cell.resetSelecte(false);
                }
                
				CompoundCenter.NowCompoundCell = go;
				CompoundCenter.NowCompoundCell.GetComponent<CompoundCell>().resetSelecte(true);
			}
		}


        AppFacade.getInstance().SendNotification("GetCompoundInfo");
    }

    void SetState() { 
        
    }

    protected override void setData(object v)
    {
        this.data = v;
        initData();
    }
    void initData()
    {
        // The GameObject name becomes the recipe id. CheckRed reads it, and
        // CompoundCenter.GetsIndex uses it to read ".index".
        this.name = data.ToString();
        nameLabel.text = JsonUtil.getString(CompoundConfig.getConfig(),data.ToString()+ ".name");
		
		// This one fixed recipe id selects itself when no ticket id is pending.
		if (name == "4150010000001") {
            if (CompoundCenter.curticketid == "")
            {
                 onAllClick(gameObject);   
			}
        }
        // A pending id set by CheckticketIsEnough selects its matching cell once, then is cleared
        // so later binds do not select it again.
        if (CompoundCenter.curticketid == name)
        {
            onAllClick(gameObject);
            CompoundCenter.curticketid = "";
        }
        CheckRed();

    }

    /// <summary>
    /// Starts true and turns false at the first need entry, a pair [itemId, count], whose pack
    /// count is below the count. Example: need [["A",3]] with 2 held gives false, so the dot is
    /// hidden. An empty need list leaves the result true.
    /// </summary>
    public void CheckRed() {
		bool redstate = true;
		List<object> list_need = JsonUtil.getMiniObject(CompoundConfig.getConfig(), this.name + ".need") as List<object>;
		for (int i = 0; i < list_need.Count; i++)
		{	
			List<object> item = list_need[i] as List<object>;
			PackInfoVO info =  PackListUtil.getInstance().getDragInfoVO(item[0].ToString(),true);
			if (info.counts < int.Parse(item[1].ToString()))
			{
				redstate = false; break;
			}
		}	
		this.tipsIcon.gameObject.SetActive(redstate);

	}

    public void resetSelecte(bool light)
    {
		boadSprite.spriteName = light ? "btn7" : "btn8";
        // The channels are divided by 255 into Unity's 0–1 range, so selected and unselected cells
        // get two different text colors.
        nameLabel.color = (light ? new Color(130 / 255f, 70 / 255f, 10 / 255f, 255 / 255f) : new Color(60/255f,100/255f,110/255f,255/255f));
    }
    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

}
