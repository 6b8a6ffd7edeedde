/*
 * A selectable tile in the decompose list showing a fayin's icon, its name, and either its recycle
 * value or its property lines. A click toggles selection, and selection is also synced from
 * FayinDecomposeManager when data or the quality filter changes. Each real change raises the
 * static OnClick with a signed recycleExp, so one listener can keep a running total.
 * createChildren runs from Start and replays data set earlier.
 */
using UnityEngine;

public class FayinDecomposeCell : MonoBehaviour
{
    public delegate void ObjectDelegate(bool isSelected, FayinVO fayinVO, double addNum);
    static UIEventListener.VoidDelegate fyBtnSound   = null;
    /// <summary>
    /// Static, so every cell shares one handler.
    /// </summary>
    public static ObjectDelegate OnClick;
    bool isCreated = false;
    bool _isSelected = false;
    public FayinVO fayinVO;
    FayinItem fayinItem;
    UILabel labName;
    UILabel labDesc;
    GameObject content;


    public bool isSelected
    {
        set
        {
            // Before the widgets exist, only the flag is stored.
            if (isCreated) SetSelectState(value);
            _isSelected = value;
        }
        get
        {
            return _isSelected;
        }

    }

    // Use this for initialization
    public void Start()
    {
        createChildren();
    }
    /// <summary>
    /// 创建组件
    /// </summary>
    protected void createChildren()
    {


        //添加BoxCollider;
        BoxCollider b = this.gameObject.AddComponent<BoxCollider>();
        // The collider of 150 by 153, shifted 15 up, gives the tile its hit area.
        // UIDragPanelContents lets drags on the tile scroll the parent panel.
        b.size = new Vector3(150, 153);
        b.center = new Vector3(0, 15);
        this.gameObject.AddComponent<UIDragPanelContents>();
        //添加事件
        UIEventListener.Get(this.gameObject).onClick = OnClickThis;
        // Added with +=, so the toggle runs first and the sound after it.
        UIEventListener.Get(this.gameObject).onClick += onPlayerSoundClick;

        content=UICreate.createGameObject(this.gameObject, 0, 0);
        fayinItem = UICreate.create<FayinItem>(content, 0, 40, 0);
        fayinItem.isBanBg = true; ;
        fayinItem.isShowEffevct = false;


        fayinItem.isCanClick = false;
        fayinItem.isBanClick = true;

        labName = UICreate.createLabelType(content, "", PackTextureType.CHAT, 5, -7, 1, 1,24);



        labName.effectStyle = UILabel.Effect.None;
        labDesc = UICreate.createLabelType(content, "", PackTextureType.PROPERTY, 0, -37, 1, 1, 20);
        labDesc.effectStyle = UILabel.Effect.None;

        
        isCreated = true;
        if (fayinVO!=null)updateData(fayinVO);
        SetSelectState(_isSelected);
    }

/// <summary>
/// 音效
/// </summary>
/// <param name="go"></param>
    public void onPlayerSoundClick(GameObject go)
    {
        AudioUtil.biaoqianClickBtnSound();
    }

    /// <summary>
    /// 点击切换选中状态
    /// </summary>
    private void OnClickThis(GameObject go)
    {
        SetSelectState(!_isSelected);
       
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="isSelected"></param>
    private void SetSelectState(bool isSelected)
    {
        // Returning when nothing changes keeps OnClick from firing for a resync that matches the
        // current state.
        if (this.isSelected == isSelected) return;
        _isSelected = isSelected;
        fayinItem.isSelected = isSelected;
        if (OnClick!=null)
        {
            if (isSelected)
            {
                // recycleExp is added on select and subtracted on deselect, for example 30 and
                // then -30.
                OnClick(this.isSelected,fayinVO,fayinVO.recycleExp);
            }
            else
            {
                OnClick(this.isSelected, fayinVO, -fayinVO.recycleExp);
            }
        }
    }


    public void updateData(object data)
    {
        fayinVO = data as FayinVO;
        if (!isCreated ) return;
        fayinItem.fayinID = fayinVO.id;
        labName.text = string.Format(LanUtil.getValue(151018), fayinVO.colorStr, fayinVO.level, fayinVO.colorName);
        string text = "";

        // Type 1 shows localized text 151023 plus recycleExp. Other types list each current
        // property's desc, one per line with no trailing newline.
        if (fayinVO.type == 1)
        {
          text= LanUtil.getValue("151023")+fayinVO.recycleExp;
        }
        else
        {
            int len = fayinVO.curPropertys.Count;
            for (int i = 0; i < len; i++)
            {
               FayinPropertyVO vo= fayinVO.curPropertys[i];
               text += vo.desc;
               if (len-1!=i)text += "\n";
            }
        }

        
        labDesc.text = text;

        // FayinDecomposeManager's list must already be built by InitDecomposeData before this
        // lookup.
        bool selected = FayinDecomposeManager.GetIntance().IsDecompose(fayinVO.uuid);
        SetSelectState(selected);
    }

    /// <summary>
    /// 当分解品质发生改变的时候
    /// </summary>
    public void DecomposeQualityChange()
    {
        if (fayinVO == null) return;
        // Type 1 keeps its selection, because the quality filter does not apply to it.
        if (fayinVO.type == 1)
        {
            return;
        } 
        bool selected = FayinDecomposeManager.GetIntance().IsDecomposeQuality(fayinVO.quality);
        SetSelectState(selected);
        return;

    }


    /// <summary>
    /// 播放分解效果
    /// </summary>
    public void PlayDecomposeEffect()
    {

        UIEffect effect = UICreate.createEffect(DataUtils.getMainPanelGo, UrlManager.ModelPath("GUI_fayin_fenjie", "effects/mainUI"), 0, 0, 0, delegate(GameObject go)
        {
        }, true);

        effect.transform.position = this.transform.position;
        // The effect is placed at the cell's world position, raised 30 local units, and destroyed
        // after 5 seconds.
        effect.transform.localPosition += new Vector3(0, 30, 0);
        UnityEngine.GameObject.Destroy(effect.gameObject, 5);

   }
}
