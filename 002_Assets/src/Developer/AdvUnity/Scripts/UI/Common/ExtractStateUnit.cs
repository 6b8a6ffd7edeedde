/*
 * Draws and updates one extract slot row of an equipment item, reused by several windows through a
 * mode string. Mode main gives an open-hole button and an activation label; any other mode, such
 * as tackOut or inlay, gives a checkbox bar. SetUIdata builds the controls once from an
 * ExtractUnit and its EquipVO, and ChangeUI rewrites the same controls after the slot's data
 * changes. ChangeSelected reports checkbox clicks to ExtractTakeOutWindow or ExtractInlayWindow
 * through their static instances. The open-hole path asks for confirmation, checks the stock of
 * the cost item and hands the request to ExtractEquipWindow.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;

public class ExtractStateUnit : MonoBehaviour
{
    /// <summary>
    /// Slot data: openHole false means the slot is closed, and an empty key means it is open but
    /// unfilled.
    /// </summary>
    public ExtractUnit data;
    EquipVO vo;
    string main_ui;
    /// <summary>
    /// Row position in the owning window's list, counted from 0 by those windows' loops; it is used
    /// to find the previous and next rows.
    /// </summary>
    int index;
    UILabel vaildLab;
    UILabel occActivityLab;
    UISprite sprbg;
    UILabel msgLab;
    public CheckBox box;
    public Button openHoleBtn;
    /// <summary>
    /// Cost count and coloured item name saved by OpenHoleClick for OpenOK's check and message.
    /// </summary>
    int needCount;
    EquipExtractConfigData equipExtractConfigData;
    string name;
    public void SetUIdata(ExtractUnit _data, EquipVO _vo, int index, string type_ui = "main")
    {
        data = _data;
        vo = _vo;
        this.index = index;
        main_ui = type_ui;
        gameObject.name = _data.index.ToString();
        // Depth comes from ExtractEquipWindow.instance, so that window must exist whenever a row
        // is built, in any mode.
        int depth = ExtractEquipWindow.instance.leftBG.depth + 2;
        string Txtstr;
        // msgX is the x of the slot text, and msgY is used as the x of vaildLab; main mode keeps
        // -250 and 55.
        int msgX = -250,msgY=55;
        string colorStr = ToolUtil.QuasInt[data.color];
        if(main_ui=="main")
        {
            
            openHoleBtn = UICreate.createButton(gameObject, "[3c646e]" + LanUtil.getValue("298011"), 135, 0, 154, 56, 28);
            openHoleBtn.SetStyleName("ButtonAutono");
            openHoleBtn.onClick = OpenHoleClick;
            openHoleBtn.effectStyle(UILabel.Effect.None, Color.white);
            // Holes open in order: a row's button is greyed and disabled until the previous slot
            // is open, so row 2 waits for extractList[1]. Row 0 is never blocked.
            if (index > 0)
            {
                if (!_vo.extractList[index - 1].openHole)
                {
                    openHoleBtn.SetBtnGray(true);
                    openHoleBtn.enable = false;
                }
            }
            occActivityLab = UICreate.createLabel(gameObject, string.Format(LanUtil.getValue("298012"), ItemCommand.getInstance().NumberToChinese(data.occ)), 135, 0, 100, 30, 20);
            occActivityLab.depth = depth + 2;
            // The button shows only while the slot is closed, and the activation label only for a
            // filled slot that is not valid.
            openHoleBtn.gameObject.SetActive(!data.openHole);
            occActivityLab.gameObject.SetActive(data.openHole && data.key != "" && !data.vaild);
            occActivityLab.effectStyle = UILabel.Effect.None;
            
        }
        else
        {            
            // Non-main sizes depend on mode. Inlay uses bar width 330, checkbox x 185, text x -160
            // and valid-label x 110; any other mode uses 480, 270, -220 and 160.
            int w = 480,h=270;
            msgX = -220;msgY=160;
            if (main_ui == "inlay")
            {
                w = 330; h = 185;
                msgX = -160; msgY = 110;
            }
            UISprite jinducao = UICreate.createUISprite(gameObject, "jinducao", 0, 0, null, null);
            jinducao.SetDimensions(w, 34);
            jinducao.depth = depth;
            box = UICreate.createCheckBox(jinducao.gameObject, "", h, 0);
            box.setDepth(depth + 1);
            box.onClick = ChangeSelected;
            // In take-out mode only filled, open slots can be ticked; in the other checkbox modes
            // any open slot can.
            if (main_ui == "tackOut")
            {
                box.enabled = data.key != "" && data.openHole ? true : false;
            }
            else
            {
                box.enabled = data.openHole;
            }
        }
        // Slot text has three cases. A closed slot uses 298013 and an open, empty slot uses
        // 298014. A filled slot shows its name with +value, or +value% when showPer, in its
        // quality colour, followed by valueRange: for example name+12% and then the range.
        if (!data.openHole)
        {
           
            Txtstr = string.Format(LanUtil.getValue("298013"), data.index);
        }
        else if(data.key=="")
        {
            Txtstr= string.Format(LanUtil.getValue("298014"),data.index);
        }
        else
        {
            if (!data.vaild)
            {
                string str = "+"+data.value;
                if (data.showPer) { str = "+"+ data.value+"%"; }
                Txtstr = FontConfig.makeColorStr(data.name + str, colorStr) + data.valueRange;
            }
            else
            {
                string str = "+" + data.value;
                if (data.showPer) { str = "+" + data.value + "%"; }
                Txtstr = FontConfig.makeColorStr(data.name  + str, colorStr) + data.valueRange;
            }
        }
        
       
        vaildLab = UICreate.createLabel(gameObject, string.Format(LanUtil.getValue("298015"), colorStr), msgY, 0, 100, 30, 20);
        vaildLab.depth = depth + 2;
        vaildLab.effectStyle = UILabel.Effect.None;
        vaildLab.gameObject.SetActive(data.openHole && data.key != "" && !data.vaild);

		msgLab = UICreate.createLabel(gameObject, Txtstr, msgX, 0, 100, 30, 20);
        msgLab.effectStyle = UILabel.Effect.None;
        sprbg = UICreate.createUISprite(gameObject, "board2", -105, 0, null, null);
        sprbg.SetDimensions(294, 40);
        sprbg.depth = 0;
    }
    /// <summary>
    /// sprbg is null until SetUIdata has run, hence the check.
    /// </summary>
    public void setBoard(bool state)
    {
        if (sprbg!=null)
        {           
            sprbg.gameObject.SetActive(state);
        }
    }
    /// <summary>
    /// box exists only in non-main modes, so only those rows wire this handler. In take-out mode
    /// ticking adds the slot's costs and unticking subtracts them; in inlay mode the click marks
    /// this row as the target.
    /// </summary>
    public void ChangeSelected(GameObject go)
    {
        if(main_ui=="tackOut")
        {

            if (box.Selected)
            {
               
                ExtractTakeOutWindow.instance.ChangeCostMoney("add",data);
            }
            else
            {
                ExtractTakeOutWindow.instance.ChangeCostMoney("del", data);
            }
            
        }
        else if(main_ui=="inlay")
        {
            ExtractInlayWindow.instance.nowExtractUnit = this;
        }
    }
    /// <summary>
    /// Rebuilds the row's text and visibility from new slot data without creating controls. An
    /// index of 0 means keep the current row position, so a row can never be moved to position 0
    /// through this call.
    /// </summary>
    public void ChangeUI(ExtractUnit _data, EquipVO _vo, int index = 0)
    {
        data = _data;
        vo = _vo;
        if (index != 0)
        {
            this.index = index;
        }
        string Txtstr;
        string colorStr = ToolUtil.QuasInt[data.color];
        if (!data.openHole)
        {
            
            Txtstr = string.Format(LanUtil.getValue("298013"), data.index);
        }
        else if (data.key == "")
        {
            Txtstr = string.Format(LanUtil.getValue("298014"), data.index);
        }
        else
        {
            if (!data.vaild)
            {
                string str = "+" + data.value;
                if (data.showPer) { str = "+" + data.value + "%"; }
                Txtstr = "["+colorStr+"]"+ data.name + str+ "[-]" + data.valueRange;
            }
            else
            {
                string str = "+" + data.value;
                if (data.showPer) { str = "+" + data.value + "%"; }
                Txtstr = "[" + colorStr + "]" + data.name  + str + "[-]" + data.valueRange;
            }
        }
        msgLab.text = Txtstr;
        if (openHoleBtn != null)
        {
            // Unlike SetUIdata, this also re-enables the button once the previous slot has opened.
            if (this.index > 0)
            {
                if (!vo.extractList[this.index - 1].openHole)
                {
                    openHoleBtn.SetBtnGray(true);
                    openHoleBtn.enable = false;
                }
                else
                {
                    openHoleBtn.SetBtnGray(false);
                    openHoleBtn.enable = true;
                }
            }
            openHoleBtn.gameObject.SetActive(!data.openHole);
        }
        // occActivityLab is created only in main mode.
        if (occActivityLab != null)
        {
        	occActivityLab.text = string.Format(LanUtil.getValue("298012"), ItemCommand.getInstance().NumberToChinese(data.occ));
        	occActivityLab.gameObject.SetActive(data.openHole && data.key != "" && !data.vaild);
        }
        vaildLab.text= string.Format(LanUtil.getValue("298015"), colorStr);
        vaildLab.gameObject.SetActive(data.openHole && data.key != "" && !data.vaild);
    }
    /// <summary>
    /// The cost is looked up by the slot's own data.index in costCount. The confirmation shows the
    /// count, the coloured item name and the slot number, and OpenOK runs on accept.
    /// </summary>
    void OpenHoleClick(GameObject go)
    {
        equipExtractConfigData = EquipExtractConfigData.getInstance();
        needCount = equipExtractConfigData.costCount[data.index];
        name = FontConfig.makeColorStr(equipExtractConfigData.costItem.name, ToolUtil.QuasInt[equipExtractConfigData.costItem.color]);
        MyAlert.cancelEnable = true;
        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("298016"), new object[]
        { needCount,name,data.index}), OpenOK);
    }
    void OpenOK()
    {
        // With too few cost items, a message appears and the item's get-source detail opens
        // instead of sending the request.
        if (needCount > PackListUtil.getInstance().getDragInfoVO(equipExtractConfigData.costItem.id).counts)
        {
            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("298017"), new object[]{name}));
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, equipExtractConfigData.costItem);
            return;
        }
        else
        {
            ExtractEquipWindow.instance.currentOpenHole = this;
            // Rows 0 to 2 store the next row's open-hole button from cellExtractList in
            // nextAtrBtn, so that list needs an entry at index + 1. Row 3 or later stores null.
            if (index < 3)
            {
                ExtractEquipWindow.instance.nextAtrBtn = ExtractEquipWindow.instance.cellExtractList[index + 1].openHoleBtn;
            }
            else
            {
                ExtractEquipWindow.instance.nextAtrBtn = null;
            }
            ExtractEquipWindow.instance.updateType = "openHole";
            AppFacade.getInstance().SendNotification("sOpenHole ", vo.uuid);
        }
        
    }
}
