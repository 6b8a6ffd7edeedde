/*
 * Shows a fashion try-on window. Three category buttons load the clothes, weapon or hand list from
 * FashionManager into a horizontal drag list of FashionLookItem cells, and a rotating model of the
 * player previews the chosen pieces. Cells report each selection change through the static
 * m_OnSelectDele, which InitUI points at OnSelect. OnSelect records the choice per type in the
 * static m_chooseDic, puts the piece on the preview model through m_tryfashionList, and clears the
 * highlight on other visible cells. The detail button opens an item tip for the last selected
 * piece.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using AssemblyCSharp;

public class FashionLook:SubWindow
{
    DragList m_draglist; //控件滚动
    List<FashionVO>     m_fashionList; 

    RotationPlayer  m_rotationPlayer;
    bool isCreat = false;

    UILabel     m_labTitleN;
    FashionManager _instanceF;
    UILabel         m_tipLabel;

    /// <summary>
    /// Shared with FashionLookItem: maps a fashion type to the piece chosen for it, and is replaced
    /// by a new empty dictionary each time InitUI runs.
    /// </summary>
    public static Dictionary<int,FashionVO>     m_chooseDic;

    /// <summary>
    /// Most recently selected piece; a deselect sets it to null, and then the detail button does
    /// nothing.
    /// </summary>
    FashionVO          m_vo;

    Button btnToLook;
    UsData modelData = null;

    /// <summary>
    /// Pieces worn by the preview model, keyed by type; it starts as a copy of the player's fashion
    /// list, so types the player has not tried keep what the player wears.
    /// </summary>
    Dictionary<int, FashionVO> m_tryfashionList;

    /// <summary>
    /// Static callback that cells invoke on a selection change; InitUI points it at this instance's
    /// OnSelect.
    /// </summary>
    public static ObjectDelegate m_OnSelectDele;

    protected override void OnStart()
    {
        base.OnStart();
        InitUI();

    }

    public void InitUI()
    {
        z = -550;
        m_fashionList = new List<FashionVO>();
        // Created before UpdateData binds any cells, because FashionLookItem.initData reads it
        // while binding.
        m_chooseDic = new Dictionary<int, FashionVO>();
        setSize(760, 490);
        abt = LanUtil.getValue("211004");
        updateReaderQ(3460);
        
        Image bg = UICreate.createImage(content, UrlManager.GetImagesPath("bg/fq_bg.png"), 378, -136, 733, 390);
        bg.setDepth(-2);
        bg.setEnable(false, false);

        Image bodyBg = UICreate.createImage(content, UrlManager.GetImagesPath("bg/shizhuang.png"), 243, -146, 487, 368);
        bodyBg.setEnable(false, false);
        bodyBg.setDepth(-1);

        UIAtlasImage btnCloth = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("fashionPanel", "icon_Cloth"), 60, 0, 50, 50);
        btnCloth.name = "btnCloth";
        btnCloth.setSize(70, 80);
        btnCloth.onClick = OnBtnClick;

        UIAtlasImage btnWeapon = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("fashionPanel", "icon_weapon"), 60, -105, 50, 50);
        btnWeapon.name = "btnWeapon";
        btnWeapon.onClick = OnBtnClick;
        btnWeapon.setSize(72, 82);

        UIAtlasImage btnFushou = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("fashionPanel", "icon_hand"), 60, -205, 50, 50);
        btnFushou.name = "btnFushou";
        btnFushou.onClick = OnBtnClick;
        btnFushou.setSize(72, 83);
        
        btnToLook = UICreate.createButton(content, LanUtil.getValue(211017), 668, -374, 154, 56);
        btnToLook.name = "btnToLook";
        btnToLook.setDepth(2);
        btnToLook.onClick = OnBtnClick;

        //控件滚动
        m_draglist = new DragList(content, new Vector4(15, -116, 335, 320), DragList.Horizontal, "dragList");
        m_draglist.setLocation(566, -54, 0);
        m_draglist.setCell<FashionLookItem>(130, 100, 3, 1, -87, -10);
        m_draglist.setBarVisible(false);
        m_draglist.depth = PopupUtil.getNewDepth();

        m_OnSelectDele = OnSelect;
        //标题背景
        GameObject bg1 = UICreate.createGameObject(content, 575, 17, 0);
        bg1.name = "di";
        UISprite titleBg = UICreate.createUISprite(bg1, "title", 0, 0, null, null);
        titleBg.depth = 1;

        //标题
        m_labTitleN = UICreate.createLabelType(bg1, LanUtil.getValue(211008), 107024, 0, 0, 1, 1, 20);

        titleBg.SetDimensions(320, 44);

        // Builds the preview model data from the player's current data, with an empty name and the
        // fashion display turned on.
        if (m_rotationPlayer == null)
        {
            modelData = new UsData();
            modelData.occCareer = PlayerData.getInstance().data.occCareer;
            modelData.cid = PlayerData.getInstance().data.cid;
            modelData.srcCid = PlayerData.getInstance().data.srcCid;
            modelData.category = PlayerData.getInstance().data.category;
            modelData.nickname = "";
            modelData.hp = 1;
            modelData.kind = AnKind.USER;
            modelData.fashionList = PlayerData.getInstance().data.fashionList;
            // The equip list is copied, so removing the wing slot below changes only the preview
            // and not the player's own dictionary.
            modelData.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList); 
            if (modelData.equipList.ContainsKey(ToolUtil.PART_WING))
            {
                modelData.equipList.Remove(ToolUtil.PART_WING);
            }
            modelData.talismanId = PlayerData.getInstance().data.talismanId;
            modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
            modelData.isShowFahion = true;
            modelData.IsUI = true;
            modelData.dir = 0;
            m_rotationPlayer = new RotationPlayer(this.gameObject,"",modelData);
            m_rotationPlayer.setLocation(240, -333, -140);
            m_rotationPlayer.setLocalScale(1.18f,1.18f,1.18f);
            m_rotationPlayer.setColliderCenter(14,125,0);
            m_rotationPlayer.setColliderSize(270,300);
        }

        UISprite left_left = UICreate.createUISprite(this.gameObject, "th", 19, -450, null, null);
        m_tipLabel = UICreate.createLabelType(left_left.gameObject, LanUtil.getValue(211012), 101, 95,
            -451, 1,1, 20);
        m_tipLabel.pivot = UIWidget.Pivot.Left;
        m_tipLabel.transform.localPosition = new Vector3(12, -2, 0);
        
        // UpdateData does nothing until this flag is set, so the list is bound only after every
        // widget exists.
        isCreat = true;
        _instanceF = FashionManager.GetInstance();

        m_tryfashionList = new Dictionary<int, FashionVO>(PlayerData.getInstance().data.fashionList);
        UpdateData();
    }

    public void ChargeModel()
    {
        if (m_rotationPlayer != null)
        {
            m_rotationPlayer.updateModel(modelData);
        }
    }

    /// <summary>
    /// Binds the clothes list as the default category, updates the detail button state and sets the
    /// title from the first entry's type.
    /// </summary>
    private void UpdateData()
    {
        if (isCreat)
        {
            m_fashionList = _instanceF.m_clothesList;
            // setListData takes objects, so the list is copied into an object list; each element
            // is bound to one FashionLookItem.
            m_draglist.setListData(m_fashionList.ToArray().ToList<object>());
            SetButtonState();
            SetTitle(_instanceF.m_clothesList[0].m_type);
        }
    }

    /// <summary>
    /// Type 7 shows the clothes title, 1 the weapon title and 2 the third title; any other type
    /// leaves the current title unchanged.
    /// </summary>
    private void SetTitle(int type)
    {
        switch (type)
        {
            case 7:
                m_labTitleN.text = LanUtil.getValue("211008");  //时装标题
                break;
            case 1:
                m_labTitleN.text = LanUtil.getValue("211009");  //武器标题
                break;
            case 2:
                m_labTitleN.text = LanUtil.getValue("211010");
                break;
        }
    }

    /// <summary>
    /// Branches on the clicked object's name, which InitUI gives each button. A category button
    /// rebinds the list, sets the title and checks whether the new list has a chosen piece.
    /// </summary>
    void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "btnCloth")
        {
            m_fashionList = _instanceF.m_clothesList;
            m_draglist.setListData(m_fashionList.ToArray().ToList<object>());
            SetTitle(_instanceF.m_clothesList[0].m_type);
            SetButtonState();
        }
        else if (go.transform.name == "btnWeapon")
        {
            m_fashionList = _instanceF.m_weaponLidt;
            m_draglist.setListData(m_fashionList.ToArray().ToList<object>());
            SetTitle(_instanceF.m_weaponLidt[0].m_type);
            SetButtonState();
        }
        else if (go.transform.name == "btnFushou")
        {
            m_fashionList = _instanceF.m_handList;
            m_draglist.setListData(m_fashionList.ToArray().ToList<object>());
            SetTitle(_instanceF.m_handList[0].m_type);
            SetButtonState();
        }
        else if (go.transform.name == "btnToLook")
        {
            // The tip opens only while a piece is selected. TipOver is added to
            // Base_ItemDetailWindow.over, and each time it runs it sets the transparent background
            // z to -650.
            if (m_vo != null)
            {
                Base_ItemDetailWindow.over +=  TipOver;
                ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, m_vo);
            }
        }
    }

    void TipOver()
    {
        PopupUtil.SetTransparentBgZ(-650);
    }

    public delegate void ObjectDelegate(bool isSelected , FashionVO info);
    /// <summary>
    /// On select, the piece becomes current and is stored for its type in m_chooseDic. The model is
    /// re-previewed only when that type had no tried piece, or had one with a different m_idInt.
    /// For example, picking weapon B while weapon A is tried puts B in the weapon slot and calls
    /// previewBody once. On deselect, the type is removed from both dictionaries and the model is
    /// previewed without it.
    /// </summary>
    void OnSelect( bool isSelect ,FashionVO vo)
    {
        if (isSelect)
        {
            m_vo = vo;
            if(m_chooseDic.ContainsKey(m_vo.m_type))
                m_chooseDic[m_vo.m_type] = vo;
            else
                m_chooseDic.Add(m_vo.m_type, m_vo);
            btnToLook.SetBtnGray(false);
            //试穿
            if (m_tryfashionList.ContainsKey(m_vo.m_type))
            {
                if (m_tryfashionList[m_vo.m_type].m_idInt != m_vo.m_idInt)
                {
                    m_tryfashionList[m_vo.m_type] = m_vo;
                    m_rotationPlayer.previewBody(m_tryfashionList,false);
                }
            }
            else
            {
                m_tryfashionList.Add(m_vo.m_type,m_vo);
                m_rotationPlayer.previewBody(m_tryfashionList,false);
            }
            //互斥
            for (int i = 0; i < m_draglist.getTileList.cellList.Count; i++)
            {
                FashionLookItem cell = m_draglist.getTileList.cellList[i].gameObject.GetComponent<FashionLookItem>();
                if (cell.m_info != vo)
                {
                    if (cell.m_isSelect)
                    {
                        cell.SelectFalse(false);
                    }
                }
            }
        }
        else
        {
            m_vo = null;
            if(m_chooseDic.ContainsKey(vo.m_type))
                m_chooseDic.Remove(vo.m_type);
            btnToLook.SetBtnGray(true);
            //试穿
            if (m_tryfashionList.ContainsKey(vo.m_type))
            {
                m_tryfashionList.Remove(vo.m_type);
                m_rotationPlayer.previewBody(m_tryfashionList,false);
            }
        } 
    }

    /// <summary>
    /// Enables the detail button when any item in the current list has an entry in m_chooseDic,
    /// returning at the first match; otherwise it grays the button.
    /// </summary>
    public void SetButtonState()
    {
        for (int i = 0; i < m_fashionList.Count; i++)
        {
            if (m_chooseDic.ContainsKey(m_fashionList[i].type))
            {
                btnToLook.SetBtnGray(false);
                return;
            }
        } 
        btnToLook.SetBtnGray(true);
    }
    /// <summary>
    /// Destroys the preview model after the base window teardown.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        if (m_rotationPlayer != null)
        {
            m_rotationPlayer.destroy();
        }
    }
}
