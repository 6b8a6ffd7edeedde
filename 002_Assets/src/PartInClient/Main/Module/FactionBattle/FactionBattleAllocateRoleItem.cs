/*
 * Builds one faction member row for choosing who receives a reward, then asks for confirmation and
 * sends the assignment. setDatas stores the member, the reward id and a type, and draws the
 * avatar, the name line, the level line and a button. The button shows a MyAlert dialog naming the
 * reward and the member. Only the dialog's confirm callback, toAssign, sends
 * rFactionBattleRewardAssign, carrying the type and the member's objId.
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionBattleAllocateRoleItem : MonoBehaviour
{
    msg.FactionMember _data;
    string _id;
    int _type;

    public void setDatas(int depth, msg.FactionMember data, string id, int type)
    {
        _data = data;
        _id = id;
        _type = type;

        UISprite _bd = UICreate.createUISprite(gameObject, "board6");
        _bd.SetDimensions(540, 102);
        _bd.gameObject.AddComponent<BoxCollider>().size = new Vector2(_bd.width, _bd.height);
        _bd.gameObject.AddComponent<UIDragScrollView>();
        _bd.depth = depth;

        // The avatar image comes from the Chat module atlas and is picked by the member's occ
        // value.
        UICreate.createAtlasBtn(gameObject,
                                UrlManager.ModuleAtlasPath("Chat", data.occ.ToString()),"", -216, 0, 65, 65);
        UILabel lblName = UICreate.createLabelType(gameObject, PlayerTitleManager.GetInstance().GetTitleName(data.title) + data.name,
                                        107,
                                        -110, 16, 1, 1, 20);
        UILabel lab = UICreate.createLabelType(gameObject, ChangeoccManager.GetInstance().Get0ccName(data.occ) + " " + data.level + LanUtil.getValue(310099),
                                        127,
                                        -110, -16, 1, 1, 20);
        lblName.pivot = lab.pivot = UIWidget.Pivot.Left;
        lblName.transform.localPosition = new Vector3(-216 + 46, 20);
        lab.transform.localPosition = new Vector3(-216 + 46, -20);

        Button btn = UICreate.createButton(gameObject, LanUtil.getValue(108290),
                                           170, 0, 154, 56, 28);
        btn.name = "btn";
        btn.styleName = "ButtonOrange";
        btn.onClick = onButton;
        btn.setDepth(depth + 2);
    }

    #region fun
    void onButton(GameObject go)
    {
        ToolVO tvo = MoreUtil.PackVo(_id);
        // The reward name is wrapped in color markup taken from its color field before it is
        // formatted together with the member's name.
        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(108291), "[" + ToolUtil.getColorString(tvo.color) + "]" + tvo.name + "[-]", _data.name),
                                            toAssign, "");
    }

    void toAssign()
    {
        AppFacade.getInstance().SendNotification("rFactionBattleRewardAssign", new msg.AssignReward() {type = _type, objId = _data.objId });
    }
    #endregion
}
