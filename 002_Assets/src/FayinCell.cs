/*
 * Shows one fayin slot as a row. Start builds a background, a FayinItem icon, name and property
 * labels, and a description label, then calls UpdateData. SetData may arrive before or after
 * Start: isCreated holds back drawing until the widgets exist, and isOpen marks that data was
 * supplied. UpdateData picks one of three looks from fayinItem.fayinID. A positive id shows
 * details, 0 shows empty-slot text, and -1 shows tip text from FayinManager.
 */
using UnityEngine;
using AssemblyCSharp;

class FayinCell : MonoBehaviour
{
    /// <summary>
    /// Set by SetData. While it is false, UpdateData leaves fayinItem.fayinID as it is instead of
    /// deriving it from fayinVO.
    /// </summary>
    bool isOpen = false;
    bool isCreated = false;
    FayinVO fayinVO;
    FayinItem fayinItem;
    UILabel labName;
    UILabel labProperty1, labProperty2;
    UILabel labDesc;
    GameObject stateFayinContainer;
    UISprite bgSprite;
    public int m_index;


    public void Start()
    {
        bgSprite = UICreate.createUISprite(this.gameObject, "board3_1", 151, 0);
        bgSprite.SetDimensions(620, 75);
        bgSprite.depth = -2;

        fayinItem = UICreate.create<FayinItem>(this.gameObject, -125, 0, 0);
       

        fayinItem.isCanClick = false;
        fayinItem.SetSize(40);
        fayinItem.setIconSize(75, 75);
        stateFayinContainer = UICreate.createGameObject(this.gameObject, -120, 0);

        // Name and property labels are children of stateFayinContainer, so hiding the container
        // hides them together. labDesc sits on the cell itself and stays visible.
        labName = UICreate.createLabelType(stateFayinContainer, "", PackTextureType.CHAT, 25, 10, 200,24,20);
        labName.effectStyle = UILabel.Effect.None;
        labName.name = "FayinName";
        labProperty1 = UICreate.createLabelType(stateFayinContainer, "", PackTextureType.PROPERTY, 25, -15, 200, 30, 20);
        labProperty1.effectStyle = UILabel.Effect.None;
        labProperty1.name = "labPro1";
        labProperty2 = UICreate.createLabelType(stateFayinContainer, "", PackTextureType.LEVEL_MAX, 129+111, -15, 200, 30, 20);
        labProperty2.effectStyle = UILabel.Effect.None;
        labProperty2.name = ("lvMax");
        labDesc = UICreate.createLabelType(this.gameObject, "", PackTextureType.CHAT,-95, 0, 600, 30, 24);
        labDesc.name = ("labDesc");
        
        isCreated = true;
        UpdateData();
    }

    /// <summary>
    /// 修改物件类型
    /// </summary>
    public void ChangeEnterState()
    {
        // GetCellTips must return at least three strings, because all three fill placeholders of
        // localized text 151034.
        string[] s = FayinManager.GetInstance().GetCellTips(m_index);
        if (labDesc != null)
        {
            labDesc.text = string.Format(LanUtil.getValue(151034), s[0], s[1], s[2]);           

            //添加BoxCollider;
            BoxCollider b = labDesc.gameObject.AddComponent<BoxCollider>();
            // This is the hit area for the click listener below. It is 600 wide and centred 290 to
            // the right, so it spans x from -10 to 590 in the label's space.
            b.size = new Vector2(600, 40);
            b.center = new Vector2(290, 0);


            UIEventListener.Get(labDesc.gameObject).onClick = OnEnterFayinTower;
        }
    }

    void OnEnterFayinTower(UnityEngine.GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinTower"));
    }
    public void SetData(FayinVO fayinVO)
    {
        this.fayinVO = fayinVO;
        isOpen = true;
        // Before Start runs, only the data is stored; Start calls UpdateData itself.
        if (isCreated) UpdateData();
    }

    public void UpdateData()
    {
        if (isOpen)
        {
            if (fayinVO == null) fayinItem.fayinID = 0;
            else fayinItem.fayinID = fayinVO.id;
        }


        if (fayinItem.fayinID > 0)
        {
            stateFayinContainer.gameObject.SetActive(true);
            labDesc.text = "";
            labName.text = string.Format(LanUtil.getValue(151018), fayinVO.colorStr, fayinVO.level, fayinVO.name);
            // Properties fill in order. With two or more, both labels show current values. With
            // exactly one, the second label shows localized text 151031 and the first value of the
            // propertys entry keyed by propertys.Count. With none, only labDesc is cleared.
            if (fayinVO.curPropertys.Count >= 1)  labProperty1.text = fayinVO.curPropertys[0].name+fayinVO.curPropertys[0].formatValue;
            if (fayinVO.curPropertys.Count >= 2)  labProperty2.text = fayinVO.curPropertys[1].name+fayinVO.curPropertys[1].formatValue;
            else
            {
                labDesc.text = "";
                if(fayinVO.curPropertys.Count == 1) labProperty2.text = string.Format("({0}{1})", LanUtil.getValue(151031), fayinVO.propertys[fayinVO.propertys.Count][0].formatValue); 
            } 
        }
        else if (fayinItem.fayinID == 0)
        {
            stateFayinContainer.gameObject.SetActive(false);
            labDesc.text = LanUtil.getValue(151020);
        }
        else if (fayinItem.fayinID == -1)
        {
            stateFayinContainer.gameObject.SetActive(false);
            string[] s = FayinManager.GetInstance().GetCellTips(m_index);
            labDesc.text = "[828282]" + s[0] + s[1] + s[2];
        }

        // This runs for every state, so even empty or tip slots are clickable. The handler returns
        // early when fayinVO is null.
        fayinItem.isCanClick = true;
            fayinItem.isRightShow = true;
        fayinItem.clickFayin = delegate(GameObject obj)
        {
            if (fayinVO == null) return;
            // The handler reads the fayinVO field at click time, so it follows the latest SetData.
            // It always shows the level-1 configuration.
            ToolVO toolvo = FayinShowData.ReturnFashTool(FayinManager.GetInstance().GetFayinConfVO(fayinVO.id), 1);
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, toolvo);
        };

    }

    /// <summary>
    /// 检索是否能升级
    /// </summary>
    /// <returns>返回true表示能升级.</returns>
   public bool IsCanUp()
   {
       // The result is true only when a fayin is present, below fullLevel, and its levelExp is at
       // most telvarelHua. For example, a cost of 500 with 800 held gives true, and with 400 held
       // gives false.
       if (fayinVO != null)
       {
           double jh = FayinManager.GetInstance().telvarelHua;
           if (!IsFull())
           {
               if (fayinVO.levelExp <= jh)
               {
                   return true;
               }
           }

           return false;
       }
       else
       {
           return false;
       }
   }

   /// <summary>
   /// fayinVO must be non-null here; IsCanUp checks this before calling.
   /// </summary>
   public bool IsFull()
   {
       if (fayinVO.fullLevel > fayinVO.level)
       {
           return false;
       }
       return true;
   }

    public void OnDestroy()
    {
        isCreated = false;
        isOpen = false;
    }
}
