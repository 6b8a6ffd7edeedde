/*
 * Draws one step entry in the process window's list. It shows "step N" with a finished mark, and
 * it selects itself when clicked. The selection is kept as ChangeoccManager._ChangeoccprocessCell,
 * so only one cell is lit at a time. On selection, ChangeoccprocessWindow.initdata fills the
 * details for this cell's index. The cell whose index is num1 − 1, the last in the list, selects
 * itself when its data is set.
 */
using UnityEngine;
using AssemblyCSharp;
using Object = UnityEngine.Object;

public class ChangeoccprocessCell : DragListCell
{
	private UIAtlasImage indexLabel;
	private UILabel scoreLabel;
	private UISprite boadSprite;
	private UILabel NameSprite;
	private object data;
	private FinishLabel FinishSprite;
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
        boadSprite = UICreate.createUISprite(gameObject, "btn8", 0, 0);
        boadSprite.GetComponent<UISprite>().SetDimensions(236, 65);
        boadSprite.name = "itemBg";
        NameSprite = UICreate.createLabelType(gameObject, "", 101024, -10, 0, 1, 1, 20);
        NameSprite.color = new Color32(60, 100, 110, 255);
        FinishSprite = UICreate.createfinishlabel(gameObject, 14, 78f, 0f, -0.01f);
        FinishSprite.setDepth(1);
        FinishSprite.gameObject.SetActive(false);
    }

    private void onAllClick(GameObject go)
    {
        // The old selection is turned off before this cell becomes the stored one; clicking the
        // cell that is already selected only lights it again.
        if (ChangeoccManager.GetInstance()._ChangeoccprocessCell == null)
            ChangeoccManager.GetInstance()._ChangeoccprocessCell = this;
        else
        {
            if (ChangeoccManager.GetInstance()._ChangeoccprocessCell != this)
            {
                ChangeoccManager.GetInstance()._ChangeoccprocessCell.resetSelecte(false);
                ChangeoccManager.GetInstance()._ChangeoccprocessCell = this;
            }
        }
        ChangeoccManager.GetInstance()._ChangeoccprocessCell.resetSelecte(true);
        if (ChangeoccprocessWindow.instance!= null)
        {
            ChangeoccprocessWindow.instance.initdata(int.Parse(data.ToString()));
        }
    }
    protected override void setData(object v)
    {
        // The data is the cell's zero-based step index, which the window supplies as an int.
        data = v;
        initData();
    }
    private void initData()
    {
        name = data.ToString();
        NameSprite.text = LanUtil.getValue(310199) + (int.Parse(data.ToString()) + 1);
        // If the whole stage is done (nowindex ≤ num), every step shows finished. Otherwise a step
        // is finished when index+1 ≤ schedule; with schedule 2, indices 0 and 1 are marked.
        if (ChangeoccManager.GetInstance().nowindex <= ChangeoccManager.GetInstance().ChangeOccInfo.num)
        {
            FinishSprite.gameObject.SetActive(true);
        }
        else
        {
            if (int.Parse(data.ToString()) + 1 <= ChangeoccManager.GetInstance().ChangeOccInfo.schedule)
            {
                FinishSprite.gameObject.SetActive(true);
            }
            else
            {
                FinishSprite.gameObject.SetActive(false);
            }
        }
        // Needs ChangeoccprocessWindow.instance to be set already, which its OnStart does before
        // it fills the list.
        if (name == (ChangeoccprocessWindow.instance.num1 - 1).ToString())
        {
            onAllClick(gameObject);
        }
    }
   public void resetSelecte(bool light)
    {
        boadSprite.spriteName = light ? "btn7" : "btn8";
        NameSprite.color = light ? new Color32(130, 70, 10, 255) : new Color32(60, 100, 110, 255);
    }
    public override void clean()
    {
        if (boadSprite != null)
            boadSprite = null;
        base.clean();
    }
}
