/*
 * Shows one gold point item as a clickable icon and adds a highlight effect when the item data
 * asks for one. Init must run first, because it creates the icon that updataNow fills. Clicking
 * the icon opens the detail view for the item last passed to updataNow.
 */
using UnityEngine;
using AssemblyCSharp;

public class GoldPointRewardItem : MonoBehaviour
{
    private ToolImage m_toolImage;
    public GoldData m_data;
    //濉厖鐗规晥
    private UIEffect effect1;


    public void Init()
    {
        m_toolImage = UICreate.create<ToolImage>(gameObject, 0, 0, 0);
        m_toolImage.showItemCount = false;
        m_toolImage.setDepth(10);
        // A click before updataNow has run would open the detail view with m_data still unset.
        m_toolImage.onClick = OnclcickTip;

        
    }

    public void updataNow(GoldData data)
    {
        m_data = data;
      
        ToolVO tvo = MoreUtil.PackVo(data.m_itemId);
        m_toolImage.Value = tvo;
        // The effect is created only once, the first time an item with m_effect arrives, at a
        // fixed offset. Later calls just show or hide it.
        if (effect1 != null)
        {
            if (m_data.m_effect)
            {
                effect1.gameObject.SetActive(true);
            }
            else {
                effect1.gameObject.SetActive(false);        
            }
        }
        else
        {
            //渚濇牴鎹暟鎹鍒ゆ柇鏄惁闇€瑕佺壒鏁?
            if (m_data.m_effect)
            {
                //瑙勫垯鍙傛暟璇诲彇鏈夋潯瀵艰嚧鐨勶紝鍗曠嫭鍚勯厤缃爣绀虹殑locationyi浣嶇疆,妫€娴嬬壒鏁?
                effect1 = UICreate.createEffect(gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), -180.5f, -156f, -2f, null, true);
            }
        }

    }

    private void OnclcickTip(GameObject obj)
    {
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(m_data.m_itemId));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
