/*
 * Lazily created confirmation popup with OK and Cancel buttons, placed under the main UI in its
 * own panel at depth 200. Both buttons reopen the npcTalk module with argument 2; OK also opens
 * factionExpressCarWindow. Either choice then destroys the popup and clears the static instance.
 */
using AssemblyCSharp;
using UnityEngine;
/// <summary>
///再次确认界面
/// </summary>
public class FECarChooseView : UnityEngine.MonoBehaviour
{
    private static FECarChooseView instance;
    private Button OKButton;//确定按钮
    private Button cancleButton;//取消按钮

    public static FECarChooseView GetInstance() {
        if (instance == null)
        {
            instance = UICreate.create<FECarChooseView>(DataUtils.getMainUIGo, 0, 0, 0);
            instance.gameObject.name = "FECarChooseView";
            instance.gameObject.AddComponent<UIPanel>().depth = 200;
        }
        return instance;
    }

    //确定按钮按下
    private void OnOKButtonClick(GameObject obj) {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 2));
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionExpressCarWindow"));
        DistroySubviews();

    }
    //取消按下
    private void OnCancleButtonClick(GameObject obj) {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 2));//返回NPC
        DistroySubviews();
    }

    //添加UI
    public void Show() {

        // Buttons are created only when missing, so calling Show repeatedly does not duplicate
        // them.
        if (OKButton == null)
        {
            OKButton = UICreate.createButton(base.gameObject, LanUtil.getValue(102411), -90, -290, 180, 50, 28);
            OKButton.onClick = OnOKButtonClick;
        }
        if (cancleButton == null)
        {
            cancleButton = UICreate.createButton(base.gameObject, LanUtil.getValue(102412), 133, -290, 180, 50, 28);
            cancleButton.onClick = OnCancleButtonClick;
        }
    }

    //销毁所有UI
    public void DistroySubviews() {
        OKButton = null;
        cancleButton = null;
        // Clearing the static makes the next GetInstance build a fresh popup.
        instance = null;
        Destroy(base.gameObject);
    }

}
