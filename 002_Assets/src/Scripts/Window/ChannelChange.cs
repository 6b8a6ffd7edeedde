/*
 * Drop-down for picking the chat channel, attached to a sprite inside the chat window. A click on
 * the sprite toggles a panel of four localized channel labels. Picking a row records it in the
 * static fields, sets ChatUtil.isHorn, asks the ChatWindow to open the mapped chat window, and
 * closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChannelChange : MonoBehaviour
{
	//显示的聊天频道名称
	private string[] chNames=LanUtil.getValue(110239).Split(',');
    //聊天窗口对应的频道序号
    public static int[] chIndexs = { 1, 1, 2, 3 };
    //当前频道下拉菜单被选中的聊天窗口
    public static int currSelectIndex=-1;

    private List<UILabel> labelList;
    private GameObject content;
    private ChatWindow chatWindow;
    private int basedepth = 1;


    private BoxCollider bc;
    private UISlicedSprite sp;
    /// <summary>
    /// 挂载了该脚本的对象名称“Deputy Menu Sprite”
    /// </summary>
    /// <remarks>
    ///Add Collider:选择Box Collider,并标记该物体为"UI"
    ///OnClick():因此，如果NGUi当前的Control(主)Camera 的视野(空间)中有UI在OnClick()一个OnClick()信息 将被发送该物体
    /// </remarks>
    void Start()
    {
        sp = this.gameObject.GetComponent<UISlicedSprite>();
        bc = this.gameObject.AddComponent<BoxCollider>();
        bc.center = new Vector3(sp.width / 2, 0);
        bc.size = new Vector3(80, 50);
        UIEventListener.Get(this.gameObject).onClick = showOrHide;
        content = UICreate.createGameObject(this.gameObject, 40, 107, 0);
        content.AddComponent<UIPanel>().depth = 10;
        content.SetActive(false);

        UISprite spBase = UICreate.createUISprite(content, "defaultBaseboard6");
        spBase.SetDimensions(108, 155);
        spBase.depth = basedepth;
        //分割线
        for (int i = 0; i < 3; i++)
        {
            // Three separators at y 39, 1 and -37 fall between the four labels at 57, 19, -19 and
            // -57, which are 38 apart.
            UISprite sp = UICreate.createUISprite(content, "defaultBaseboard6", 0, 39 - i * 38);
            sp.SetDimensions(88, 3);
            sp.depth = basedepth + 1;
        }

        for (int i = 0; i < 4; i++)
        {
            UILabel label = UICreate.createLabel(content, chNames[i], 0, 0, 100, 30, 20);
            label.pivot = UIWidget.Pivot.Center;
            label.transform.localPosition = new Vector3(0, 57 - i * 38);
            label.depth = basedepth + 1;
            label.text = chNames[i];
            // The row index is stored as the object's name so channelChange can parse it back.
            label.name = i.ToString();
            label.applyGradient = true;
            label.gradientBottom = new Color32(0xFF, 0xAE, 0x18, 0xFF);
            label.effectStyle = UILabel.Effect.Outline;
            BoxCollider collider = label.gameObject.AddComponent<BoxCollider>();
            collider.size = new Vector3(108, 39);
            collider.center = new Vector3(0, 0);
            UIEventListener.Get(collider.gameObject).onClick = channelChange;
        }

        Transform t = this.transform;
        // The ChatWindow must sit exactly five levels above this object. With fewer ancestors, t
        // becomes null and the next line throws.
        for (int i = 0; i < 5; i++)
        {
            t = t.parent;
        }
        chatWindow = t.gameObject.GetComponent<ChatWindow>();
    }


    private void showOrHide(GameObject go)
    {
        content.SetActive(!content.activeSelf);
        // While the menu is open, the collider grows to 1280×1000, so a click around the menu hits
        // it and closes the menu again.
        bc.size = content.activeSelf ? new Vector3(1280, 1000) : new Vector3(80, 50);
    }


    private void channelChange(GameObject go)
    {
        // Row 0 turns horn mode on, and any other row turns it off.
        ChatUtil.isHorn = int.Parse(go.name) == 0 ? true : false;

        currSelectIndex = int.Parse(go.name);
        chatWindow.OpenOtherChatWindow(chIndexs[int.Parse(go.name)]);
        showOrHide(go);
    }

    private void OnDisable()
    {
        // An open menu is closed on disable, so it starts closed and with the small collider the
        // next time.
        if (this.content.gameObject.activeSelf)
            showOrHide(null);
    }
}
