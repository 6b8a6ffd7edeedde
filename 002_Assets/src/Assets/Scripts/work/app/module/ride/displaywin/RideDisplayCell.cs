/*
 * A list cell for one ride grade or ride fashion: setData stores the RideGradeVO, UpdateData fills
 * the name label and the in-use marker from RideManager, and a click passes the cell and its VO to
 * the static OnClick delegate that every cell shares. The static forceShowRideID and isSelectFirst
 * fields decide which cell selects itself while the list is filled.
 */
using UnityEngine;

public class RideDisplayCell : AssemblyCSharp.DragListCell
{
    public delegate void ObjectDelegate(RideDisplayCell cell, RideGradeVO gradeVO);

    public static ObjectDelegate OnClick;
    public static int forceShowRideID = 0;//测试专用，强制选中该坐骑，保证在开坐骑界面的时候，可以看到某个坐骑
    public static bool isSelectFirst = false;

    private UIAtlasImage boadSprite;
    private UIAtlasImage sprSelected;
    private UISprite sprState;//是否出战

    private UILabel labName;

    private RideGradeVO gradeVO = null;

    private RedPoint redPoint;

    protected override void createChildren()
    {
        onClick = OnClickThis;
        base.createChildren();
        UIWidget widget = gameObject.AddComponent<UIWidget>();
        widget.depth = 10;
        widget.SetDimensions((int)w, (int)h);
        labName = UICreate.createLabelType(this.gameObject, "", 106, -20, 0, 1, 1, 20);
        labName.spacingY = 5;
        labName.depth = 2;

        //------------------------------这是显示item的外框------------------------
        boadSprite = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "fq-btn1"), -10, 0, 176, 76);
        boadSprite.name = "itemBg";

        sprSelected = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "fq-btn"), 3, 0, 206, 76);
        sprSelected.name = "sprSelected";
        sprSelected.enable = false;//不可见
        sprSelected.setDepth(1);

        sprState = UICreate.createUISprite(this.gameObject, "zuoqi", -84, 20, null, null);
        sprState.depth = 5;
        sprState.gameObject.SetActive(false);

        // The selection frame starts hidden; SetSelectState shows or hides it through its
        // GameObject.
        SetSelectState(false);
    }

    public void OnClickThis(GameObject go)
    {
        if (OnClick != null)
            OnClick(this, gradeVO);
    }

    public void UpdateData()
    {
        if (gradeVO == null) return;
        if (gradeVO.type == 0)
        {
            // A grade above the player's current grade in RideManager shows the name with a red
            // locked note on a second line.
            if (gradeVO.grade > RideManager.GetInstance().grade)
            {
                labName.text = gradeVO.name + "[ff1400]\n未解鎖";
            }
            else
            {
                labName.text = gradeVO.name;
            }
        }
        else if (gradeVO.type == 1)
        {
            if(redPoint == null)
            {
                // The red point is created once per cell and keyed by the last two digits of the
                // id; for example id 1203 gives "RideFashion3".
                string code = "RideFashion" + (gradeVO.id % 100);
                redPoint = UICreate.createRedPoint(gameObject, code, 55, 25);
                redPoint.depth = 2;
            }
	        RideFashionVO vo = RideManager.GetInstance().GetFashionVO(gradeVO.id);
	        if (vo == null)
	        {
	            labName.text = gradeVO.name+ "[ff1400]\n" +LanUtil.getValue("미해제");
	        }
	        else
	        {
	            // At max level the label shows only MAX and drops the name; below it, the name and
	            // the current level appear on two lines.
	            if (gradeVO.maxLevel == vo.level)
	                labName.text = "[41ff00]" + LanUtil.getValue("MAX");
	            else
	              labName.text = gradeVO.name +"\n[ffe600]"+vo.level +LanUtil.getValue("레벨");
	        }
        }

        sprState.gameObject.SetActive(GetState());
    }

    protected override void setData(object data)
    {
        gradeVO = data as RideGradeVO;
        UpdateData();
        // Selection order: a cell whose grade matches forceShowRideID wins. With no forced id, the
        // first cell filled while isSelectFirst is set selects itself and clears the flag, and
        // failing that the cell for the ride now shown is selected. data must be a RideGradeVO,
        // because gradeVO is read here without a null check.
        if (forceShowRideID == gradeVO.grade)
        {
            OnClickThis(null);
        }
        else if (forceShowRideID == 0 && isSelectFirst)
        {
            isSelectFirst = false;
            OnClickThis(null);
        }
        else if (forceShowRideID == 0 && GetState()) OnClickThis(null);
    }

    public bool GetState()
    {
        int showGrade = RideManager.GetInstance().showGrade;
        return gradeVO.grade == showGrade;
    }

    public void SetSelectState(bool isSelected)
    {
        sprSelected.gameObject.SetActive(isSelected);
    }
}
