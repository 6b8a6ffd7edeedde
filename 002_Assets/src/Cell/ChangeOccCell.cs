/*
 * Shows one selectable entry of a drag list, built from a dictionary that holds "name" and
 * "index". The ChangeoccManager singleton keeps the currently selected cell. Selecting a cell
 * unhighlights the previous one, highlights this one and sends "ShowChoiceMes" with the cell's
 * data. When data arrives, the cell compares its index with GetnewOcc to decide whether to select
 * itself and whether to show its finish marker.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;
using msg;

public class ChangeOccCell : DragListCell
{
    UILabel indexLabel;
    UILabel nameLabel;
    UILabel scoreLabel;
    UISprite boadSprite;
    UISprite tipsIcon;

    FinishLabel state;
    protected override void createChildren()
    {
        transform.localScale=Vector3.one;
        this.onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUISprite(this.gameObject, "btn8", 0, 0);
        boadSprite.GetComponent<UISprite>().SetDimensions(244f, 72f, 1f);
        boadSprite.name = "itemBg";
        nameLabel = UICreate.createLabelType(gameObject, "", 101024, -15, 0, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.depth =2 ;
        nameLabel.effectStyle = UILabel.Effect.None;
        nameLabel.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
        tipsIcon = UICreate.createUISprite(this.gameObject, "hongdian", 95, 20);
        tipsIcon.depth = 3;
        tipsIcon.gameObject.SetActive(false);
        state = UICreate.createfinishlabel(gameObject, 14, 58f, 0, -0.01f);
        state.setScale(0.6f, 0.6f, 0.6f);
        state.gameObject.SetActive(false);
    }


    void onAllClick(GameObject go)
    {
       // Clicking the cell that is already selected does nothing, so no duplicate notification is
       // sent.
       if( ChangeoccManager.GetInstance().ChangeOccCell != this)
       {
            if (ChangeoccManager.GetInstance().ChangeOccCell != null)
            {
                ChangeoccManager.GetInstance().ChangeOccCell.resetSelecte(false);
            }
            ChangeoccManager.GetInstance().ChangeOccCell = this;
            ChangeoccManager.GetInstance().ChangeOccCell.resetSelecte(true);

            AppFacade.getInstance().SendNotification("ShowChoiceMes", data);
        }
        
    }
    object data;
    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    void initData()
    {
        // Data must be a Dictionary<string, object> with "name" and "index" entries; any other
        // type leaves dict null and the lookup below throws.
        Dictionary<string, object> dict = data as Dictionary<string, object>;
        nameLabel.text = dict["name"].ToString();
         int newOcc = ChangeoccManager.GetInstance().GetnewOcc();
         int index = int.Parse(dict["index"].ToString());
         // Picks the cell to preselect: with newOcc 3, the cell with index 4 selects itself; at
         // newOcc 19 or above, the cell with index 19 is chosen.
         if(newOcc < 19)
         {
            if (index == newOcc+1)
            {
                 this.onAllClick(this.gameObject);
            }
         }
         else
         {
            if(index == 19)
            {
                this.onAllClick(this.gameObject);
            }
            
         }
         // The finish marker shows for every index up to newOcc, e.g. indices 1 to 3 when newOcc
         // is 3.
         state.gameObject.SetActive(index <= newOcc);

    }
    
    public void CheckRed()
    {
       
    }

    public void resetSelecte(bool light)
    {
        // Highlighting swaps the background to btn7 and uses a warm label colour; otherwise the
        // defaults set in createChildren come back.
        boadSprite.spriteName = light ? "btn7" : "btn8";
        nameLabel.color = light ? new Color(130f / 255, 70f / 255, 10f / 255) : new Color(60f / 255, 100f / 255, 110f / 255);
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
