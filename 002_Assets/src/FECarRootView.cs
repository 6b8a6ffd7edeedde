/*
 * Lays out the car choice screen: a title, three FECarDetailView cards, a tip, a remaining-runs
 * label and a confirm button. The cards report picks to OnCarViewSelect, which keeps only one box
 * checked and records selectType. The button sends that type as s_FEChooseCar, or shows a notice
 * when no box is checked. SetLeftTimeText is fed by FECarMediator.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class FECarRootView : MonoBehaviour
{
    private UISprite titleBg;
    private UILabel titleLabel;
    private Button button;
    private UILabel tipLabel;
    private UILabel leftTimeLabel;

    private List<FECarDetailView> carList;
    public FactionExpressCarType selectType;

    public void CreateSubviews()
    {
        titleBg = UICreate.createUISprite(gameObject, "titleBg4", 5, 231);
        titleBg.SetDimensions(317, 33);
        titleBg.name = "TitleBg";

        titleLabel = UICreate.createLabel(gameObject, LanUtil.getValue(102422), 0, 0, 100, 30, 20); 
        titleLabel.name = "TitleLabel";
        titleLabel.pivot = UIWidget.Pivot.Center; 
        titleLabel.transform.localPosition = new Vector3(5, 229, 0);
        titleLabel.fontSize = 24;
        titleLabel.depth = NGUITools.CalculateNextDepth(gameObject); 

        button = UICreate.createButton(gameObject, LanUtil.getValue(102410), 395, -197, 154, 56, 28);
        button.name = "Button";
        button.onClick = OnButtonClick;
        button.setDepth(2);
       

        tipLabel = UICreate.createNormalLabel(gameObject, LanUtil.getValue(102409) + "\n" + LanUtil.getValue(102420), -453, -187, 100, 30, 20); 
        tipLabel.name = "TipLabel";
        tipLabel.SetDimensions(500, 60);
        tipLabel.depth = NGUITools.CalculateNextDepth(gameObject); 

        // Shows 0 until the server reply reaches SetLeftTimeText.
        leftTimeLabel = UICreate.createNormalLabel(gameObject, string.Format(LanUtil.getValue(102413), 0), 163, -206, 100, 30, 20); 
        leftTimeLabel.name = "LeftTimeLabel";
        leftTimeLabel.SetDimensions(200, 26);
        leftTimeLabel.depth = NGUITools.CalculateNextDepth(gameObject); 


        carList = new List<FECarDetailView>();
        CreateCarList();

        // Starts with Bronze checked, so selectType holds a value before any click.
        OnCarViewSelect(FactionExpressCarType.Bronze, true);
    }

    public void SetLeftTimeText(int leftTimes)
    {
       
        leftTimeLabel.text = string.Format(LanUtil.getValue(102413), leftTimes);
    }

    void OnCarViewSelect(FactionExpressCarType type,bool state)
    {
        selectType = type;
        foreach (FECarDetailView newCarView in carList)
        {
            // With state true, the picked card is checked and every other card is unchecked; with
            // state false, the roles swap.
            newCarView.selectBox.Selected = newCarView.CarType == type ? state : !state;
        }
    }

    void OnButtonClick(GameObject obj)
    {
        bool buy = false;
        // The request is sent only if at least one box is checked.
        foreach (FECarDetailView newCarView in carList)
        {
            if (newCarView.selectBox.Selected)
            {
                buy = true;
            }
        }
          
        if(buy)
            AppFacade.getInstance().SendNotification("s_FEChooseCar", (int)selectType);
        else
            OperateAlert.getInstance().show(LanUtil.getValue(102421));
    }
        
    private void CreateCarList()
    {
        // Releases any existing cards' widgets first. On the first call the list is empty and this
        // returns at once.
        DestroyCarList();

        for (int i = 0; i < 3; i++)
        {
            // Cards sit 312 apart at x -312, 0 and 312. Casting i from 0 to 2 to
            // FactionExpressCarType gives each card its type.
            FECarDetailView carView = UICreate.create<FECarDetailView>(gameObject, -312 + (i * 312), 25, 0);
            // Subviews are built before CarType is set, because the setter fills them.
            carView.CreateSubivews();
            carView.name = "FECarDetailView_" + i;
            carView.CarType = (FactionExpressCarType)i;
            carView.OnCarViewSelected = OnCarViewSelect;
            
            carList.Add(carView);
        }
    }

    private void DestroyCarList()
    {
        if (carList == null || carList.Count == 0)
            return;

        // Releases each card's widgets through its DestroySubviews.
        for (int i = 0, count = carList.Count; i < count; i++)
        {
            FECarDetailView carView = carList[i];
            carView.DestroySubviews();
            carView = null;
        }
    }

    public void DestroySubviews()
    {
        DestroyCarList();

        titleLabel = null; tipLabel = null; leftTimeLabel = null;
        button = null;
    }
    
}
