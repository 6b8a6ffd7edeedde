/*
 * One entry in the pet grow-up list, bound to a pet config key. initData reads that key's name and
 * grade and compares the grade with MountAndPetDataCenter.MWServerData to pick the board sprite,
 * text and color. The cell whose grade equals showGrade gets a marker and selects itself.
 * MountAndPetDataCenter.NOWMWGrowupCell keeps one selected cell across the list, and each click
 * asks PetGrowUpPanel.instance to show this cell's key.
 */
using UnityEngine;
using AssemblyCSharp;

public class MWGrowupCell : DragListCell
{
    UILabel indexLabel;

    UILabel nameLabel;

    UILabel scoreLabel;

    UISprite boadSprite;

    UISprite Selected;

    private UIAtlasImage icon;

    UIAtlasImage Isshowicon;

    private object data;

    protected override void createChildren()
    {

        this.transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();


        boadSprite = UICreate.createUISprite(gameObject, "board3_1", 0, 0, onAllClick);

        boadSprite.SetDimensions(178, 70);

        Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0, onAllClick);

        Selected.SetDimensions(189, 80);

        Selected.depth = 3;

        Selected.gameObject.SetActive(false);

        nameLabel = UICreate.createLabelType(gameObject, "", 101020, 20, 8, 1, 1, 20);
        nameLabel.name = "nameLabel";
        nameLabel.pivot = UIWidget.Pivot.Top;
        nameLabel.effectStyle = UILabel.Effect.None;
        nameLabel.spacingY = 6;
        nameLabel.depth = 2;
        icon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("magicWeapon","70000001"), -60, 0, 74, 71);
        icon.setDepth(2);
        icon.onClick = onAllClick;

        Isshowicon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "chuzhan"), -75, 17, 29, 32);
        Isshowicon.setDepth(3);
        Isshowicon.gameObject.SetActive(false);
    }

    public void onAllClick(GameObject go)
    {
        // The first click anywhere just records this cell. Later clicks on another cell hide the
        // old frame first, and clicking the current cell again changes nothing but still refreshes
        // the panel.
        if (MountAndPetDataCenter.NOWMWGrowupCell == null)
        {
            MountAndPetDataCenter.NOWMWGrowupCell = this;
            MountAndPetDataCenter.NOWMWGrowupCell.ShowSelected();
        }
        else
        {
            if (MountAndPetDataCenter.NOWMWGrowupCell != this)
            {
                MountAndPetDataCenter.NOWMWGrowupCell.HiedSelected();
                MountAndPetDataCenter.NOWMWGrowupCell = this;
                MountAndPetDataCenter.NOWMWGrowupCell.ShowSelected();
            }
        }

        if (PetGrowUpPanel.instance != null)
        {
            // Passes name, which initData set to the bound config key.
            PetGrowUpPanel.instance.Initshowdata(name);
        }
    }

    protected override void setData(System.Object v)
    {

        data = v;
        initData();
    }

    private void initData()
    {
        // name is set before the server-data check, so clicks pass the key even when initData
        // returns early.
        name = data.ToString();

        string levelString = "";
        levelString = JsonUtil.getString(MountEvolutionConfig.getPetConfig(),data.ToString() + ".name");
        icon.Url = UrlManager.ModuleAtlasPath("magicWeapon", data.ToString());
        int grade = JsonUtil.getInt(MountEvolutionConfig.getPetConfig(), data.ToString() + ".grade");
        // Without server data, the icon is set but the label text, board, marker and index are
        // left unchanged.
        if (MountAndPetDataCenter.MWServerData == null)
        {
            return;
        }
        // Grades below the server grade show the 264012 text on board4_3 with brown text.
        if (grade < MountAndPetDataCenter.MWServerData.grade)
        {
            levelString =levelString + "[-]\n" + LanUtil.getValue(264012);
            boadSprite.spriteName = "board4_3";
			nameLabel.color = new Color(0.509803952f,0.274509817f,0.0392156877f,1);
        }
        else if (grade == MountAndPetDataCenter.MWServerData.grade)
        {
            // At the current grade, a next star of 10 or more counts as finished. Otherwise the
            // next star is shown in green; for example, star 3 shows "4" followed by 264013.
            if ((MountAndPetDataCenter.MWServerData.star + 1) >= 10)
            {
                levelString =levelString + "[-]\n" + LanUtil.getValue(264012);
                boadSprite.spriteName = "board4_3";
				nameLabel.color = new Color(0.509803952f,0.274509817f,0.0392156877f,1);
            }
            else
            {
                levelString = "[3c646e]" + levelString + "[-]\n[007819]" + (MountAndPetDataCenter.MWServerData.star + 1 ) + LanUtil.getValue(264013);
                boadSprite.spriteName = "board3_2";
            }
        }
        else
        {
            // Grades above the server grade show 264014 in grey.
            levelString = levelString +"\n" + LanUtil.getValue(264014);
            boadSprite.spriteName = "board3_1";
			nameLabel.color = new Color(0.509803952f,0.509803952f,0.509803952f,1);
        }
        if (grade == MountAndPetDataCenter.MWServerData.showGrade)
        {
            Isshowicon.gameObject.SetActive(true);
        }
        else
        {
            Isshowicon.gameObject.SetActive(false);
        }
        nameLabel.text = levelString;
        // The shown grade selects itself, which also refreshes PetGrowUpPanel.
        if(MountAndPetDataCenter.MWServerData.showGrade == grade)
            onAllClick(gameObject);


        // Counts each cell that finished initData with server data present.
        MountAndPetDataCenter.index++;
    }
    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

    public void HiedSelected()
    {
        Selected.gameObject.SetActive(false);
    }

    public void ShowSelected()
    {
        Selected.gameObject.SetActive(true);
    }
}
