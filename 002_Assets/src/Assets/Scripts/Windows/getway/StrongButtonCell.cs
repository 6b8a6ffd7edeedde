/*
 * A DragList cell that shows one function-type string as a button label, using the name from
 * FunctionManager. Clicking the cell jumps through StrongToGo.ToGo with flag 1 and then closes the
 * StrongButtonWindow.
 */
using UnityEngine;
using AssemblyCSharp;
#region 模块信息
/*==========================================
// 模块名：StrongButtonCell
// 模块描述：周边强化按钮子项
//==========================================*/
#endregion 模块信息
public class StrongButtonCell : DragListCell
{
    private string m_type;
    private Button m_btnTo;
    protected override void createChildren()
    {
        onClick = OnBtnClick;
        base.createChildren();

        GameObject go = UICreate.createGameObject(this.gameObject, 0, 0, 0);

        m_btnTo = UICreate.createButton(go, "", 0, 0, 100, 40, 20);
        m_btnTo.name = "ButtonGo";
        m_btnTo.styleName = "ButtonAutono";
        m_btnTo.labelOverflow = UILabel.Overflow.ShrinkContent;
        // The button is disabled; taps are handled by the cell's onClick set above.
        m_btnTo.enable = false;
    }

    protected override void setData(object data)
    {
        if (data == null)
        {
            return;
        }
        // Row data is a function-type string, as supplied by StrongButtonWindow.
        m_type = data.ToString();
        m_btnTo.setText(ReturnName());
    }

    private void OnBtnClick(GameObject obj)
    {
        StrongToGo.ToGo(m_type, null, 1);
        StrongButtonWindow.GetInstance().Close();
    }

    private string ReturnName()
    {
        string functionName = "";
        functionName = FunctionManager.GetInstance().GetFunctionName(m_type);

        return functionName;
    }
}
