/*
 * Renders one pet entry in a draggable list and handles selecting it. createChildren builds the
 * widgets and caches two config sections. setData stores the beast info, and setDataTrue draws it;
 * when data arrives before the widgets exist, setDataTrue sets the iswaiting flag and
 * createChildren draws the data later. Entries with beast_sort 1 or 2 are drawn as a locked slot
 * or an empty one, and every other entry is drawn as a real pet with icon, force, fighting badge
 * and colored name. Selection state is shared with other cells through MountAndPetDataCenter,
 * whose lastSelectetPetImage holds the highlight currently shown so that the next click can hide
 * it.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PetImageItem : DragListCell
{
    private bool mIsDragging = false;

    public Proto.ProtoBaseBeastInfo itemVO;
    public string thisItemFrom = "PetPanelList";
    /// <summary>
    /// Selection highlight; while this cell is selected, it is stored in
    /// MountAndPetDataCenter.lastSelectetPetImage.
    /// </summary>
    public UIAtlasSimpleBg shadeSprite;

    private Transform mTrans;
    private Transform mParent;

    private UILabel petNameLabel;
    private UILabel demageLabel;
    private UILabel limitLabel;
    private UIAtlasSimpleBg headImage;
    private UIAtlasSimpleBg isFightBG;
    private Vector3 drapPosition;
    private bool _isLongPress;
    private UISprite itemBG;
    private UIAtlasSimpleBg imageBG;

    private List<object> growUpData;

    /// <summary>
    /// petNumberLimit section of the pet config, read by otherconditionSetData for its numberArr
    /// and lvlArr lists.
    /// </summary>
    private Dictionary<string, object> petlimitData;
    /// <summary>
    /// Set when setDataTrue runs before createChildren; createChildren then runs setDataTrue again
    /// with the stored itemVO.
    /// </summary>
    private bool iswaiting = false;

    /// <summary>
    /// Color-tag prefixes; nameColorValue in this class returns at most 3, so only the first four
    /// are used.
    /// </summary>
    private string[] nameColor = new string[] { "[ffffff]", "[07ff01]", "[00deff]", "[cc00ff]", "[ffb400]", "[ff0000]" };
    



    private void Awake()
    {
        mTrans = transform;
       
    }

    /// <summary>
    /// Releases each created image before the base cleanup.
    /// </summary>
    public override void clean()
    {
        if (shadeSprite != null)
        {
            shadeSprite.Clean();
        }

        if (headImage != null)
        {
            headImage.Clean();
        }

        if (isFightBG != null)
        {
            isFightBG.Clean();
        }

        if (imageBG != null)
        {
            imageBG.Clean();
            imageBG = null;
        }

        base.clean();
    }

    /// <summary>
    /// The config sections are cached on every call, but the widgets are built only once, guarded
    /// by headImage.
    /// </summary>
    protected override void createChildren()
    {
        growUpData = JsonUtil.getMiniObject(MountEvolutionConfig.getGrowUpConfig(), "aptitude") as List<object>;

        petlimitData = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), "petNumberLimit") as Dictionary<string, object>;

        // Every click on the cell goes to onAllClick.
        onClick = onAllClick;
        base.createChildren();
        if (headImage == null)
        {
            shadeSprite = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet", "PetItemBg_selected"), 93, -10, 240, 104, 0f);
            shadeSprite.gameObject.SetActive(false);
            shadeSprite.setDepth(1);

            headImage = UICreate.createUIAtlasSimpleBg(gameObject, "", 0, -10, 70, 70, 0f);
            headImage.setLocation(24f, -9, -1f);
            headImage.setDepth(3);

            isFightBG = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet","petFighting"), 0, 0, 50, 54, 0f);

            isFightBG.setLocation(175f, 15, 0);
            isFightBG.gameObject.SetActive(false);
            isFightBG.setDepth(4);

            petNameLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            petNameLabel.depth = 2;
            petNameLabel.name = "petNameLabel";

            petNameLabel.transform.localPosition = new Vector3(70.0f, -12f, 0f);
            petNameLabel.text = "";

            demageLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            demageLabel.depth = 2;
            demageLabel.name = "demageLabel";
            demageLabel.transform.localPosition = new Vector3(70.0f, -35.0f, -1f);
            demageLabel.text = "";


            limitLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            limitLabel.depth = 2;
            limitLabel.name = "demageLabel";
            limitLabel.transform.localPosition = new Vector3(70.0f, -20.0f, -1f);
            limitLabel.text = LanUtil.getValue("105450");

            itemBG = UICreate.createUISprite(gameObject, "defaultBaseboard6", 93, -10, null, null);
            itemBG.transform.localScale = new Vector3(1, 1, 1);
            itemBG.name = "petItemBg";
            itemBG.SetDimensions(230, 95);
            itemBG.depth = 0;
            itemBG.transform.localPosition = new Vector3(93.0f, -10.0f, 0f);


            imageBG = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet","petHeadGrid"), 35, -10, 76, 76, 0f);
            imageBG.name = "petHeadGrid";
            imageBG.transform.localScale = new Vector3(1, 1, 1);
            imageBG.transform.localPosition = new Vector3(25f, -10f, 0f);
            imageBG.setDepth(2);


            // Expects a BoxCollider already on the cell and resizes it to cover the 230 by 95
            // background.
            BoxCollider collider =  gameObject.GetComponent<BoxCollider>();
            collider.size = new Vector3(230,95,0);
            collider.center = new Vector3(90, -10, -1.3f);

            // Draws data that arrived before the widgets were built.
            if (iswaiting)
            {
                iswaiting = false;
                setDataTrue(itemVO);
            }
        }
    }

    /// <summary>
    /// Selects this pet. Entries with beast_sort under 10, which includes the placeholder sorts 1
    /// and 2, ignore clicks.
    /// </summary>
    public void onAllClick(GameObject go)
    {

        if (itemVO.beast_sort < 10)
        {
            return;
        }

        // The previous cell's highlight is hidden before this cell is recorded, so the old
        // highlight goes dark before this one takes over.
        if (MountAndPetDataCenter.lastSelectetPetImage != null)
        {
            MountAndPetDataCenter.lastSelectetPetImage.gameObject.SetActive(false);
        }

        PetFuse.isPetImageItemClicked = true;

        MountAndPetDataCenter.currentSelectPet = itemVO.beast_id;

        // The model ID is read from the pet config keyed by beast_sort; for example, sort 12 reads
        // "12.modelID".
        int _modelID = JsonUtil.getInt(MountEvolutionConfig.getPetConfig(), (itemVO.beast_sort) + ".modelID");
        MountAndPetDataCenter.currentSelectPetModel = _modelID;

        MountAndPetDataCenter.lastSelectetPetImage = shadeSprite;
        shadeSprite.gameObject.SetActive(true);
        // Sent after the shared selection fields are updated, so they already hold this pet when
        // the notification goes out.
        AppFacade.getInstance().SendNotification("selectePet");



    }

    /// <summary>
    /// Ignores any value that is not a ProtoBaseBeastInfo, which keeps the previous itemVO.
    /// </summary>
    protected override void setData(object v)
    {
        Proto.ProtoBaseBeastInfo vo = v as Proto.ProtoBaseBeastInfo;
        if (null == vo)
        {
            return;
        }
        itemVO = vo;
        setDataTrue(itemVO);
    }

    /// <summary>
    /// Needs the widgets from createChildren; if headImage is still null, it only raises iswaiting
    /// and returns.
    /// </summary>
    private void setDataTrue(Proto.ProtoBaseBeastInfo vo)
    {
        if (headImage == null)
        {
            iswaiting = true;
            return;
        }
        headImage.gameObject.SetActive(true);

       BoxCollider boxCollider = headImage.GetComponent<BoxCollider>();

       if (boxCollider != null)
       {
           boxCollider.isTrigger = false;
           Destroy(boxCollider);
       }

        // Sorts 1 and 2 are placeholder slots; any other value is treated as a real pet.
        switch (vo.beast_sort)
        {
            case 1:
            case 2:
                otherconditionSetData(vo.beast_sort, vo.beast_id);
                break;
            default:
                normalSetData(vo);
                break;
        }

    }

    /// <summary>
    /// Here index is the slot's beast_id. Type 1 shows a lock icon and the level needed, and type 2
    /// hides the slot's icon, badge, highlight and limit text.
    /// </summary>
    private void otherconditionSetData(int type, long index)
    {
        demageLabel.text = "";
        petNameLabel.text = "";
        if (type == 1)
        {
            // Scans from the last entry down, with the count taken from lvlArr. An exact match on
            // numberArr.i uses lvlArr.i, and the first numberArr.i below index uses lvlArr.(i+1).
            // With hypothetical numberArr [1, 3, 5], index 4 skips 5, stops at 3 and shows
            // lvlArr.2. If nothing matches, limitLabel keeps its previous text.
            int length = (JsonUtil.getMiniObject(petlimitData, "lvlArr") as List<object>).Count;
            for (int i = length - 1; i >= 0; i--)
            {
                if (index == JsonUtil.getInt(petlimitData, "numberArr." + i))
                {
                    limitLabel.text = "≥" + JsonUtil.getInt(petlimitData, "lvlArr." + i) + LanUtil.getValue("105451");
                    break;
                }
                else if (index > JsonUtil.getInt(petlimitData, "numberArr." + i))
                {
                    limitLabel.text = "≥" + JsonUtil.getInt(petlimitData, "lvlArr." + (i + 1)) + LanUtil.getValue("105451");
                    break;
                }
            }
            headImage.Url = UrlManager.ModuleAtlasPath("pet","petLimit");
            headImage.setSize(50, 51);
        }
        else
        {
            isFightBG.gameObject.SetActive(false);
            limitLabel.text = "";
            headImage.gameObject.SetActive(false);
            shadeSprite.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same threshold scan as in PetGrowUpItem, but it starts at index 3, so it returns 0 to 3, or
    /// -1 when lvl is below aptitude.0.
    /// </summary>
    private int nameColorValue(int lvl)
    {
        for (int i = 3; i >= 0; i--)
        {
            if (lvl >= JsonUtil.getInt(MountEvolutionConfig.getGrowUpConfig(), "aptitude." + i))
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Draws a real pet. The icon comes from the pet config's headPortrait keyed by beast_sort, and
    /// the fighting badge shows only when action_state is 1.
    /// </summary>
    private void normalSetData(Proto.ProtoBaseBeastInfo vo)
    {
        limitLabel.text = "";
        string imageUrl = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), (vo.beast_sort) + ".headPortrait");
        headImage.Url = UrlManager.ModuleAtlasPath("petIcon",imageUrl);

        headImage.setSize(64, 64);
        demageLabel.text = LanUtil.getValue("105452") + vo.beast_force;
        isFightBG.gameObject.SetActive(vo.action_state == 1);
        petNameLabel.text = vo.beast_name;
        // firstOpen makes the first real pet drawn after it is set send one selectePet
        // notification, and then the flag is cleared.
        if (MountAndPetDataCenter.firstOpen)
        {
            MountAndPetDataCenter.firstOpen = false;
            AppFacade.getInstance().SendNotification("selectePet");
        }
        // The highlight follows the shared selection id. The matching cell records its shade
        // sprite as lastSelectetPetImage again, so a later click can hide it.
        if (MountAndPetDataCenter.currentSelectPet == vo.beast_id)
        {

            MountAndPetDataCenter.lastSelectetPetImage = shadeSprite;
            shadeSprite.gameObject.SetActive(true);
        }
        else
        {
            shadeSprite.gameObject.SetActive(false);
        }

        // Replaces the plain name set above with a color-tagged one; the color index comes from
        // vo.ability.
        petNameLabel.text = nameColor[nameColorValue(vo.ability)] + vo.beast_name +"[-]";
    }
}
