/*
 * Shows the dungeon list window: a horizontally dragged list of dungeon cells, split into
 * single-player and multi-player tabs. Once the atlas loads, initUI builds the list, the
 * difficulty panel, the tabs and the buttons, requests the list and registers the mediator.
 * setFubenList merges each server ProtoScriptInfo into the "fuben" config entries, fills the two
 * lists and their red-dot flags, and must run before any selection, because Check and Refresh read
 * tip_dic. Selecting a cell moves the later cells down and places gradePanel beneath it. The
 * challenge and mop-up handlers read the shared static select_data and grade to decide which
 * notification to send.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class  FuBenListWindow: Window
{
    private FuBenListMediator mediator;
	/// <summary>
	/// The four difficulty cells; onGradeChange maps them in order to grade 0 to 3.
	/// </summary>
	private FubenGradeInfoCell grade1,grade2,grade3,grade4;
	/// <summary>
	/// Holds the four grade cells, the mop-up and challenge buttons and the background. When hidden
	/// it is parked at (-1104,-133).
	/// </summary>
	private GameObject gradePanel;
	/// <summary>
	/// Empty placeholder whose visibility follows whether the selected entry has a "skill" value.
	/// </summary>
	private GameObject lblLink;
    private Button btnMopup;
    private Button btnExchange;
    private Button corRankBtn;            //军团副本排行按钮

    private FuBenListDrag awardList;
    private DragList fubenList;
    /// <summary>
    /// 99999999 means no preselected dungeon. Other ids are matched by id/100, so 20140 and 20100
    /// both fall in family 201.
    /// </summary>
    public static int SelectFuBenId = 99999999;
    /// <summary>
    /// Set in initUI to the parent depth plus one, the same depth given to fubenList.
    /// </summary>
    public static int depth = 0;

    private UIAtlas atlas;

    private UILabel lblpower;
    private UISprite newbg;

    private LuaButtonList buttonList;//加入单人，多人按钮
    /// <summary>
    /// Selected difficulty index 0 to 3. The challenge and mop-up handlers read it when building
    /// ids such as id+grade*10.
    /// </summary>
    public static int grade = 0;
    /// <summary>
    /// Evaluates to 135: the distance the cells below an open cell move down to make room for
    /// gradePanel.
    /// </summary>
    private int newbgheight=216-81;
    private List<object> singleList=new List<object> ();//单人副本列表
    private List<object> doubleList=new List<object> ();//多人副本列表
    /// <summary>
    /// True while a cell is expanded, meaning the cells after index_cell are shifted down by
    /// newbgheight.
    /// </summary>
    private bool now_state = false;
    /// <summary>
    /// Position in cellList of the cell that is currently expanded or was last selected.
    /// </summary>
    private int index_cell=0;//点击第几个副本cell
    /// <summary>
    /// Keys "single" and "double". Each list runs parallel to singleList or doubleList, and true
    /// marks an entry with attempts left, which shows a red dot.
    /// </summary>
    private Dictionary<string, List<bool>> tip_dic = new Dictionary<string, List<bool>> ();//存储点击后
    private List<bool> single_b = new List<bool> ();
    private List<bool> double_b = new List<bool> ();
    private bool single_all = false;
    private bool double_all = false;
    private bool is_single=true;//点击的是不是单人
    private TileList tempTileList;
    private int counter=0;
    /// <summary>
    /// Makes SelectID call Check only on its first run.
    /// </summary>
    private bool first = true;//第一次设置数据
    private FuBenListCell item_slelect;
    /// <summary>
    /// Cleared by onExchallenge when the window must stay open; reset to true after every click.
    /// </summary>
    private bool is_destroy = true;
    protected override void OnStart() { 
        setSize(1000, 570);
		gameObject.name = "fuBenList";

        // Releases any fubenAtlas resource held by LoadManager, then loads the module atlas with
        // '?' stripped from its path. initUI runs as the load callback.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas", "uiatlas"));
		LoadManager.getInstance ().LoadModuleResource (UrlManager.ModuleAtlasPath ("fubenAtlas", "").Replace("?",""), initUI, null, null, null, 2);
	}
	private void initUI(LoadParam param){ 
	    transform.parent.transform.localPosition = new Vector3(57, 0, 0);
		atlas = param.uiatlas;
		// Without an atlas texture, nothing is built: no list request is sent and no mediator is
		// registered.
		if(atlas == null || atlas.texture == null)
			return;
        //背景
		UISprite bottomBg = UICreate.createUISprite (imageContain.gameObject, "defaultBaseboard2",499,-329,null,null);
		bottomBg.name = "bottomBg1";
		bottomBg.SetDimensions (944, 478);
		bottomBg.depth = -1;
        //先占一个位置，显示神器的
        lblLink = UICreate.createGameObject(content, 0, 0, 0);

        //下边板
		fubenList=new DragList(gameObject, new Vector4(0, -154, 928, 460),DragList.Horizontal, "dragList");
		fubenList.setCell<FuBenListCell> (152, 923, 1,1, 0, 0);
		fubenList.setLocation (500, 35-212, -1);
		fubenList.setBarVisible (false);
		fubenList.depth = getParentDepth()+1;
        // Complete fires when the list finishes, and that is where the first selection is made.
        fubenList.onComplete = Complete;
        fubenList.autoShowAndHideEffect(100,20);
		depth =  getParentDepth() + 1;
        
        // Parented to the scroll list so the detail panel scrolls with the cells it opens under.
        gradePanel = UICreate.createGameObject(fubenList.myDragScrollList, 0, 0, 0);
        gradePanel.transform.localPosition = new Vector3(-1104,-133, 0);
        grade1 = UICreate.create<FubenGradeInfoCell>(gradePanel, -307, -56, 0);
        grade2 = UICreate.create<FubenGradeInfoCell>(gradePanel, -160, -56, 0);
        grade3 = UICreate.create<FubenGradeInfoCell>(gradePanel, -13, -56, 0);
        grade4 = UICreate.create<FubenGradeInfoCell>(gradePanel, 134, -56, 0);

        grade1.title = LanUtil.getValue("102375");
        grade2.title = LanUtil.getValue("102376");
        grade3.title = LanUtil.getValue("102377");
        grade4.title = LanUtil.getValue("110528");
        grade1.atlas = grade2.atlas = grade3.atlas =grade4.atlas=atlas;
        // All four grade cells share the atlas and the onGradeChange handler.
        grade1.onChange = grade2.onChange = grade3.onChange = grade4.onChange=onGradeChange;
        // Both buttons sit inside gradePanel, so they move and hide together with it.
        btnMopup = UICreate.createButton(gradePanel, LanUtil.getValue("102380"), 302, -26 , 119, 52, 28);
        btnMopup.onClick = onMopup;
        btnMopup.setDepth(2);
        btnMopup.effectStyle(UILabel.Effect.None, Color.white);
        btnExchange = UICreate.createButton(gradePanel, LanUtil.getValue("102381"), 302, -86, 119, 52, 28);
        btnExchange.onClick = onExchallenge;
        btnExchange.setDepth(2);
        btnExchange.effectStyle(UILabel.Effect.None, Color.white);
        newbg = UICreate.createUISprite(gradePanel, "newbg",0,0,null,atlas);
        newbg.SetDimensions(817, 127);
        newbg.gameObject.transform.localPosition = new Vector3(0, -105 + 50, 0);
        newbg.type = UISprite.Type.Sliced;


        // The tab switcher is built by hand, parented to content and given the same layer so it
        // renders with the window.
        GameObject temp = new GameObject();
        buttonList = temp.AddComponent<LuaButtonList>();
        temp.layer = content.layer;
        temp.transform.parent = content.transform;
        buttonList.setLocation(-132,-75,0);
        try
        {
            // Starts on the single tab. Any exception from the tab setup is swallowed, so a bad
            // tab setup leaves the window usable.
            buttonList.setType(1, FubenConfig.Single, "ButtonSwitch");
            buttonList.setSelected();
        }
        catch (Exception e)
        {
            
        }


        // The list request goes out only after every widget that setFubenList and the selection
        // code touch exists.
        AppFacade.getInstance().SendNotification("sFubenList");

        mediator = new FuBenListMediator("FuBenListMediator", this);
        AppFacade.getInstance().RegisterMediator(mediator);
	}
    /// <summary>
    /// Runs from the tile list's onReposition when a preselected id was pending. It selects that
    /// id, springs the list back to y = 0 and redraws the red dots. It then unhooks itself and
    /// restores the sentinel so it runs only once.
    /// </summary>
    public void OnRepe()
    {
        SelectID(SelectFuBenId);
        SpringPanel.Begin(fubenList.myDragScrollList.gameObject, new Vector3(fubenList.myDragScrollList.transform.localPosition.x, 0, fubenList.myDragScrollList.transform.localPosition.z), 15f);
        //选中背景
        Refresh();
        fubenList.getTileList.onReposition = null;
        SelectFuBenId = 99999999;
    }
    /// <summary>
    /// Clears every cell's item effect before setType swaps the list data.
    /// </summary>
    public void CleanEffect()
    {
        if (fubenList.getTileList != null)
        {
            for (int i = 0; i < fubenList.getTileList.items.Count; i++)
            {
                FuBenListCell fu = fubenList.getTileList.cellList[i] as FuBenListCell;
                fu.CleanItemEffect();
            }
        }
    }
    /// <summary>
    /// Switches tabs. It hides gradePanel, resets the open state and index_cell to 0, clears the
    /// red dot on the chosen tab, then loads that tab's list. Any type other than
    /// FubenConfig.Single is treated as the multi-player tab.
    /// </summary>
    public void setType(string type)
    {
        if(type == FubenConfig.Single )
        {
            GoToPosition(null,false);
            now_state = false;
            index_cell = 0;
            is_single = true;
            try
            {
                buttonList.GetTab(FubenConfig.Single).ShowTips(false);
            }catch(Exception e){
                 
            }
            CleanEffect();
            fubenList.setListData(singleList);
        }
        else
        {
            GoToPosition(null, false);
            now_state = false;
            index_cell = 0;
            is_single = false;
            try
            {
                buttonList.GetTab(FubenConfig.Double).ShowTips(false);
            }catch(Exception e){
                 
            }
            CleanEffect();
            fubenList.setListData(doubleList);

        }
        try
        {
            buttonList.setType(1, type, "ButtonSwitch");
            buttonList.setSelected();
        }
        catch (Exception e)
        {
            
        }
    }

    /// <summary>
    /// Builds both lists from the server reply. Each ProtoScriptInfo is stored inside the config
    /// entry of its base id, under its own id as key. If its script_sort is itself a config key,
    /// the entry also gets "left" and "left_buy_times", except for 20300.
    /// </summary>
    public void setFubenList(Proto.Proto50400918 msg)
    {
        List<object> temp=new List<object>();
        // The merged values are written straight into the entries of the dictionary returned by
        // getMiniJson.
        Dictionary<string, object> proto = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string, object>;
        int k = msg.script_list.Count;
        for (int i = 0; i < k; i++)
        {
            Proto.ProtoScriptInfo item = msg.script_list[i];
            string key = "";
            key = item.script_sort.ToString();
            if (proto.ContainsKey(key))
            {
                // For a difficulty id that is not a key, the code tries sort-10, then sort-20,
                // then sort-30. Example: 20120 is not a key and neither is 20110, so it lands
                // under "20100" as proto["20100"]["20120"].
                if (item.script_sort != 20300)
                {
                    (proto[key] as IDictionary)["left"] = item.left_times;
                    (proto[key] as IDictionary)["left_buy_times"] = item.left_buy_times;
                }
                (proto[key] as IDictionary)[key] = item;
            }
            else if (proto.ContainsKey((item.script_sort - 10).ToString()))
            {
                (proto[(item.script_sort - 10).ToString()] as IDictionary)[key] = item;
            }
            else if (proto.ContainsKey((item.script_sort - 20).ToString()))
            {
                (proto[(item.script_sort - 20).ToString()] as IDictionary)[key] = item;
            }
            else if (proto.ContainsKey((item.script_sort - 30).ToString()))
            {
                (proto[(item.script_sort - 30).ToString()] as IDictionary)[key] = item;
            }
			//军团副本特别处理，比较特殊
			if(item.script_sort == 20540){
				(proto["20500"] as IDictionary)["20540"] = item;
			}
			// The +40 tiers 20540, 20140 and 20840 are outside the -10/-20/-30 chain, so they are
			// attached by hand. onSelectChange and onMopup read them back as id+40.
			if(item.script_sort == 20140){
				(proto["20100"] as IDictionary)["20140"] = item;
			}
			if(item.script_sort == 20840){
				(proto["20800"] as IDictionary)["20840"] = item;
			}
        }
        Dictionary<string, object>.KeyCollection keys = proto.Keys as Dictionary<string, object>.KeyCollection;
        // Rebuilt on each call. single_b and double_b are appended to in the same order as the
        // lists, so index i of a flag list belongs to cell i.
        if(singleList.Count!=0){
            singleList.Clear();
        }
        if(doubleList.Count!=0){
            doubleList.Clear();
        }
        foreach (string key in keys)
        {
            //AI试炼在此处理
            if (AIFuBenUtil.AI_FUBEN_LIST.IndexOf(int.Parse(key)) != -1)
            {
                // AI trial entries are kept out of both lists.
                continue;
            }
            
            (proto[key] as IDictionary)["id"] = key;
            // The dotted path "key.key", for example "20100.20100", fetches the entry's own
            // ProtoScriptInfo. An entry with no server info gives null and is not skipped by the
            // next check.
            object obj = JsonUtil.getMiniObject(proto,key +"."+ key);
            //单人副本列表显示已开启副本
            if (obj != null && (obj as Proto.ProtoScriptInfo).is_open <= 0 || key == "20300") continue;
            // Only entries whose lvl1 is at or below the player's level are listed. An entry whose
            // "type" equals text 110539 goes to the single list, and any other goes to the multi
            // list.
            if (int.Parse((proto[key] as IDictionary)["lvl1"].ToString()) <= PlayerData.getInstance().data.lvl)
            {
                temp.Add(proto[key]);
                if ((proto[key] as IDictionary)["type"].Equals(LanUtil.getValue("110539")))
                {
                    singleList.Add(proto[key]);
                    // Convert.ToInt32 turns a missing "left" (null) into 0, so entries without
                    // server counts get no red dot.
                    if (System.Convert.ToInt32((proto[key] as IDictionary)["left"]) > 0)
                        single_b.Add(true);
                    else single_b.Add(false);
                }
                else {
                    doubleList.Add(proto[key]);
                    // If a multi-player entry shares id/100 with SelectFuBenId, the multi tab
                    // opens instead. For example, SelectFuBenId 20120 matches key 20100 (201 ==
                    // 201).
                    if (Convert.ToInt32(key) / 100 == SelectFuBenId / 100) this.is_single = false;
                    if (System.Convert.ToInt32((proto[key] as IDictionary)["left"]) > 0)
                        double_b.Add(true);
                    else double_b.Add(false);
                }
            }
        }
        // Dictionary.Add throws if a key already exists. Check and Refresh depend on both keys
        // being present.
        tip_dic.Add("single",single_b);
        tip_dic.Add("double",double_b);
        if(is_single)
        {
            fubenList.setListData(singleList);
            try
            {
                buttonList.setType(1, FubenConfig.Single, "ButtonSwitch");
                buttonList.setSelected();
            }
            catch (Exception e)
            {
                
            }
        }
        else
        {
            fubenList.setListData(doubleList);
            try
            {
                buttonList.setType(1, FubenConfig.Double, "ButtonSwitch");
                buttonList.setSelected();
            }
            catch (Exception e)
            {
                
            }
        }
        fubenList.refresh();
    }

    /// <summary>
    /// Called when fubenList finishes. With no preselection it selects the first cell at once.
    /// Otherwise it defers to onReposition so OnRepe runs once the tiles are laid out.
    /// </summary>
    public void Complete(GameObject go)
    {
        transform.parent.transform.localPosition = new Vector3(57, 0, 0);
        if (SelectFuBenId == 99999999)
        {
            SelectID(SelectFuBenId);
            SpringPanel.Begin(fubenList.myDragScrollList.gameObject, new Vector3(fubenList.myDragScrollList.transform.localPosition.x, 0, fubenList.myDragScrollList.transform.localPosition.z), 15f);
            Refresh();
        }
        else {
            fubenList.getTileList.onReposition = OnRepe;
        }
        
    }
    /// <summary>
    /// 选中副本cell
    /// </summary>
    /// <param name="id"></param>
    private void SelectID(int id)
    {
        if (first)
        {
            Check();
            first = false;
        }
        if (id == 99999999)
        {
            tempTileList = fubenList.getTileList;
            item_slelect = tempTileList.cellList[0] as FuBenListCell;
            item_slelect.Select(true, 0);
        }
        else {
            int j = -1;
            tempTileList = fubenList.getTileList;
            item_slelect = tempTileList.cellList[0] as FuBenListCell;
            for (int i = 0; i < tempTileList.cellList.Count; i++)
            {
                item_slelect = tempTileList.cellList[i] as FuBenListCell;
                if (System.Convert.ToInt32(item_slelect.id) / 100 == id / 100)
                {
                    j = i;
                    select_data = item_slelect.my_data;
                }
            }
            GoToPosition(null,false);
            // Cell objects are named "cell00" plus their index, so index 3 gives "cell003";
            // onSelectChange compares cell names against this value.
            FuBenListCell.selectgame = "cell00" + j.ToString();

            // Invoke calls click by name after 0.1 s.
            this.Invoke("click", 0.1f);
        }
        
    }
    private void click()
    {
        AppFacade.getInstance().SendNotification("sClickFuben", select_data);
    }

    /// <summary>
    /// The entry dictionary chosen last, shared by click, the grade handler, challenge, mop-up and
    /// mopup.
    /// </summary>
    public static object select_data;//当前选择的副本数据
    public static object addSelectData;
    /// <summary>
    /// Maps the clicked grade cell to index 0 to 3 and reselects the current cell at that
    /// difficulty.
    /// </summary>
    private void onGradeChange(GameObject g)
    {
        int id = 0;
        id = JsonUtil.getInt(select_data, "id");
        grade = 0;
        if (grade1.gameObject == g)
        {
            grade = 0;
        }
        if (grade2.gameObject == g)
        {
            grade = 1;
        }
        if (grade3.gameObject == g)
        {
            grade = 2;
        }
        if (grade4.gameObject == g)
        {
            grade = 3;
        }
        item_slelect.Select(true,grade);
        AudioUtil.playClickBtnSound();
    }

    /// <summary>
    /// Handles a cell selection. It shows the difficulty cells and buttons that fit the entry and
    /// picks a default difficulty. It then opens, closes or moves the expanded cell and clears that
    /// cell's red dot.
    /// </summary>
    public void onSelectChange(object data)
    {
        int find_grade = 0;
        select_data = data;
        grade = 0;
        // An entry has difficulty tiers only if it has a "grade" value, and then all four grade
        // cells are shown.
        bool has_grade = JsonUtil.getString(data, "grade") != null;//有没有困难，普通
        grade1.gameObject.SetActive(has_grade);
        grade2.gameObject.SetActive(has_grade);
        grade3.gameObject.SetActive(has_grade);
        grade4.gameObject.SetActive(has_grade);

        lblLink.gameObject.SetActive(JsonUtil.getMiniObject(data, "skill") != null);
        //军团副本排行按钮：
        this.showOrHideFubenCorRankBtn(JsonUtil.getString(data, "name"));

        // Mop-up is offered only for entries whose type equals text 102383 and whose id is above
        // 20001.
        btnMopup.gameObject.SetActive(JsonUtil.getString(data, "type") == LanUtil.getValue("102383") && JsonUtil.getInt(data, "id") > 20001);

        if (JsonUtil.getString(data, "type") == LanUtil.getValue("102383")) btnExchange.setText(LanUtil.getValue("102381"));
        else btnExchange.setText(LanUtil.getValue("102384"));
        if (has_grade)
        {
            int id = JsonUtil.getInt(data, "id");
            // Tiers one to three read the infos stored under id, id+10 and id+20. The fourth uses
            // id+40 for the families that setFubenList attaches by hand, and id+30 otherwise.
            grade1.setData(JsonUtil.getMiniObject(data, id.ToString()) as Proto.ProtoScriptInfo);
            grade2.setData(JsonUtil.getMiniObject(data, (id + 10).ToString()) as Proto.ProtoScriptInfo);
            grade3.setData(JsonUtil.getMiniObject(data, (id + 20).ToString()) as Proto.ProtoScriptInfo);
            if (id == 20800 || id == 20500 || id == 20100 || id == 20500)
                grade4.setData(JsonUtil.getMiniObject(data, (id + 40).ToString()) as Proto.ProtoScriptInfo);
            else grade4.setData(JsonUtil.getMiniObject(data, (id + 30).ToString()) as Proto.ProtoScriptInfo);
            grade1.setLvl(JsonUtil.getInt(data, "lvl1"));
            grade2.setLvl(JsonUtil.getInt(data, "lvl2"));
            grade3.setLvl(JsonUtil.getInt(data, "lvl3"));
            grade4.setLvl(JsonUtil.getInt(data, "lvl4"));

            grade1.onClick(null);
            // Each later tier the player's level meets overrides the earlier one. Example:
            // lvl1=10, lvl2=30, lvl3=50, lvl4=70 and player level 45 give find_grade 1, so grade2
            // is clicked.
            if (PlayerData.getInstance().data.lvl >= JsonUtil.getInt(data, "lvl1")) find_grade = 0;
            if (PlayerData.getInstance().data.lvl >= JsonUtil.getInt(data,"lvl2"))  find_grade=1;
            if (PlayerData.getInstance().data.lvl >= JsonUtil.getInt(data, "lvl3")) find_grade = 2;
            if (PlayerData.getInstance().data.lvl >= JsonUtil.getInt(data, "lvl4")) find_grade = 3;
            switch (find_grade)
            {
                case 0:
                    grade1.onClick(null);
                    break;
                case 1:
                    grade2.onClick(null);
                    break;
                case 2:
                    grade3.onClick(null);
                    break;
                case 3:
                    grade4.onClick(null);
                    break;
            }
        }

        if (!grade4.gameObject.activeSelf)
        {
            gradePanel.transform.localPosition = new Vector3(105,0, 0);
        }
        else
        {
            gradePanel.transform.localPosition = Vector3.zero;
        }

        //首先选择等级
        tempTileList = fubenList.getTileList;
        FuBenListCell wag;
        FuBenListCell item = tempTileList.cellList[0] as FuBenListCell;
        int index = 0;
        int m = 0;
        for (m = 0; m < tempTileList.cellList.Count; m++)
        {
            wag = tempTileList.cellList[m] as FuBenListCell;
            if (wag.gameObject.name != FuBenListCell.selectgame)
            {
                wag.Select(false,0);
            }
            else
            {
                wag.Select(true,0);
                item = wag;
                index = m;
            }
        }
        //其次伸缩cell
        if (now_state == false)//cell关闭状态
        {
            for (m = index + 1; m < tempTileList.cellList.Count; m++)
            {
                wag = tempTileList.cellList[m] as FuBenListCell;
                wag.gameObject.transform.localPosition += new Vector3(0, -newbgheight, 0);
            }
            FuBenListCell p1 = tempTileList.cellList[index] as FuBenListCell;
            GoToPosition(p1, true);
            now_state = true;
        }
        else//cell已打开
        {
            // Clicking the open cell again closes it. The later cells move back up, the panel
            // hides, and JudgeLast may scroll near the end. This comparison relies on item_slelect
            // still holding the previous selection.
            if (item == item_slelect)//如点击的cell未发生变化，则关闭cell
            {
                for (m = index + 1; m < tempTileList.cellList.Count; m++)
                {
                    wag = tempTileList.cellList[m] as FuBenListCell;
                    wag.gameObject.transform.localPosition += new Vector3(0, newbgheight, 0);
                }
                now_state = false;
                GoToPosition(null, false);
                JudgeLast(index);
            }
            else//如发生变化
            {
                // Moving the opening to another cell shifts only the cells between the two
                // positions. Open at 1, click 4: cells 2 to 4 move up and cells 5 onward stay
                // down. Open at 4, click 1: cells 2 to 4 move down.
                if (index > index_cell)
                {
                    for (m = index_cell + 1; m < index + 1; m++)
                    {
                        wag = tempTileList.cellList[m] as FuBenListCell;
                        wag.gameObject.transform.localPosition += new Vector3(0, newbgheight, 0);
                    }

                    FuBenListCell p2 = tempTileList.cellList[index] as FuBenListCell;
                    GoToPosition(p2, true);
                }
                else
                {
                    for (m = index + 1; m < index_cell + 1; m++)
                    {
                        wag = tempTileList.cellList[m] as FuBenListCell;
                        wag.gameObject.transform.localPosition -= new Vector3(0, newbgheight, 0);
                    }

                    FuBenListCell p2 = tempTileList.cellList[index] as FuBenListCell;
                    GoToPosition(p2, true);
                }
                now_state = true;
            }
        }
        //数据刷新
        //设置小红点的flgh
        List<bool> b;
        // The selected cell's red dot is cleared by its index in the current tab's flag list, then
        // Refresh redraws every dot.
        if (is_single)
            b = tip_dic["single"];
        else
            b = tip_dic["double"];
        b[index] = false;

        if (is_single)
        {
            tip_dic.Remove("single");
            tip_dic["single"] = b;
        }
        else
        {
            tip_dic.Remove("double");
            tip_dic["double"] = b;
        }

        Refresh();


        //背景选中/点击第几个cell
        item_slelect = item;
        index_cell = index;
        AudioUtil.playClickBtnSound();
        item_slelect.Select(true, find_grade);
    }
    //小红点刷新
    public void Check()
    {
        bool ck = false;
        List<bool> single_bl = tip_dic["single"];
        for (int i = 0; i < single_bl.Count; i++)
        {
            if (single_bl[i])
                ck = true;
        }
        single_all = ck;
        ck = false;
        single_bl = tip_dic["double"];
        for (int i = 0; i < single_bl.Count; i++)
        {
            if (single_bl[i])
                ck = true;
        }
        double_all = ck;
        try
        {
            buttonList.GetTab(FubenConfig.Single).ShowTips(single_all);
            buttonList.GetTab(FubenConfig.Double).ShowTips(double_all);
        }
        catch (Exception e)
        { 
        
        }
    }
    /// <summary>
    /// Pushes the flags to the cells by index. The current tab's flag list needs at least as many
    /// entries as cellList, and tempTileList must already be set by SelectID or onSelectChange.
    /// </summary>
    public void Refresh()
    {
        List<bool> this_b;
        if (is_single)
            this_b = tip_dic["single"];
        else
            this_b = tip_dic["double"];
        FuBenListCell look;
        FuBenListCell item = tempTileList.cellList[0] as FuBenListCell;
        
        for (int i = 0; i < tempTileList.cellList.Count; i++)
        {
            look = tempTileList.cellList[i] as FuBenListCell;
            look.showTip(this_b[i]);
        }
    }
    //次数用过刷新
    public void onTimeResult(int id)
    {
        FuBenListCell look;
        FuBenListCell item = tempTileList.cellList[0] as FuBenListCell;
        tempTileList = fubenList.getTileList;
        for (int i = 0; i < tempTileList.cellList.Count; i++)
        {
            look = tempTileList.cellList[i] as FuBenListCell;
            if (look.id == id.ToString())
            {
                look.addTimes();
            }
        }

    }
    
    /// <summary>
    /// The rank button is created the first time the entry name equals text 102393 and is only
    /// toggled after that.
    /// </summary>
    private void showOrHideFubenCorRankBtn(string str)
    {
        if (str == LanUtil.getValue("102393"))
        {
            if (corRankBtn == null)
            {
                corRankBtn = UICreate.createButton(gradePanel, LanUtil.getValue("102382"), 522, -95, 104, 52, 28);
                corRankBtn.onClick = this.onCorRankClick;
            }
            corRankBtn.gameObject.SetActive(true);
        }
        else {
            if (corRankBtn != null)
                corRankBtn.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 军团副本排行榜
    /// </summary>
    private void onCorRankClick(GameObject go)
    {
        // Opens the corFubenRank module.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("corFubenRank", 1, 0, null, null));
    }
    /// <summary>
    /// 当cell为最后时，滑动到
    /// </summary>
    public void JudgeLast(int index_cell1)
    {
        if ((index_cell1 == tempTileList.cellList.Count - 1 || index_cell1 == tempTileList.cellList.Count - 2) && tempTileList.cellList.Count >= 3)
        {
            SpringPanel.Begin(fubenList.myDragScrollList.gameObject, new Vector3(fubenList.myDragScrollList.transform.localPosition.x, 152 * (tempTileList.cellList.Count - 3), fubenList.myDragScrollList.transform.localPosition.z), 15f);
        }
    }
    /// <summary>
    /// 详细信息弹窗
    /// </summary>
    /// <param name="cell"></param>
    /// <param name="b"></param>
    public void GoToPosition(FuBenListCell cell,bool b)
    {
        if (b)
        {
            gradePanel.gameObject.SetActive(true);
            gradePanel.transform.localPosition = new Vector3(0, -87, 0)+ cell.gameObject.transform.localPosition;
            gradePanel.layer = cell.gameObject.layer;
            // Example: a cell at y -304 puts the panel at -391, so distance is 132. A list at y 0
            // is below that and springs to 132.
            float distance = -259 - gradePanel.transform.localPosition.y;
            if (fubenList.myDragScrollList.gameObject.transform.localPosition.y < distance)
            {
                SpringPanel.Begin(fubenList.myDragScrollList.gameObject, new Vector3(fubenList.myDragScrollList.transform.localPosition.x, distance, fubenList.myDragScrollList.transform.localPosition.z), 15f);
            }
        }
        else {
            gradePanel.gameObject.SetActive(false);
            gradePanel.transform.localPosition = new Vector3(-1104, -133, 0);
        }
    }
    /// <summary>
    /// Challenge button. sequencer 100 is sent when the cell reports no attempts left. A zero
    /// "left" shows a warning but does not stop the request. Too few empty bag slots for "capacity"
    /// stops here.
    /// </summary>
    private void onExchallenge(GameObject go)
    {
        int sequencer = 0;
        if (this.item_slelect.getLeft() == 0)
            sequencer = 100;

        if (JsonUtil.getInt(select_data, "left") == 0) OperateAlert.getInstance().show(LanUtil.getValue(310385));

        int id = JsonUtil.getInt(select_data, "id");
        int capa = JsonUtil.getInt(select_data, "capacity");
        if (this.getEmpty() < capa)
        {
            OperateAlert.getInstance().show(string.Format(LanUtil.getValue("102385"), capa));
            return;
        }
        // A team leader clears the AI dungeon id, so the team branch below opens the normal team
        // window.
        if (PlayerData.getInstance().data.teamVo != null && PlayerData.getInstance().data.teamVo.isLeager)
        {
            AIFuBenData.getInstance().fubenID = "";
        }
        // Ids 20001, 1 and 20300 each go to their own notification instead of sExchallengeFuben.
        if (id == 20001)//单人军团副本
        {
           AppFacade.getInstance().SendNotification("sEnterGameCor");
        }
        else if (id == 1)//巨龙战场
        {

            AppFacade.getInstance().SendNotification("sEnterDragonRoad");
        }
        else if (id == 20300)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenZhanYao", 0, 0, null, null));
        }
        else if (JsonUtil.getString(select_data, "grade") != null)
        {
            // For graded entries without mop-up, the team window opens. When an AI dungeon id is
            // set, its fourth character parsed as a digit minus 4 picks the AI team. Example: '6'
            // gives openAIFuBenTeam(2).
            if (!btnMopup.gameObject.activeSelf)
            {
                FuBenTeamWindow.selectedId = id;
                FuBenTeamWindow.grade = grade;
                if (AIFuBenData.getInstance().fubenID != "")
                {
                    string index = AIFuBenData.getInstance().fubenID.Substring(3, 1);
                    AIFuBenUtil.openAIFuBenTeam(int.Parse(index) - 4);
                }
                else
                {
                    FuBenTeamWindow.myData = select_data as Dictionary<string, object>;
                    FuBenTeamWindow.grade = grade;

                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenTeam", 0, 0, null, null));
                    // This return skips the click sound and leaves the window open.
                    return;
                }
            }
            else {
                // A tier above the player's level shows a warning and keeps the window open.
                // Otherwise the request uses the id found at "grade.<grade>".
                if (JsonUtil.getInt(select_data, string.Format("lvl{0}", grade + 1)) > PlayerData.getInstance().data.lvl)
                {
                    OperateAlert.getInstance().show(LanUtil.getValue("110540"));
                    is_destroy = false;
                }
                else
                    AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { JsonUtil.getInt(select_data, "grade." + grade), 0, sequencer });
            }
        }
        else
            AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { id, 0, sequencer });
        AudioUtil.playClickBtnSound();
        // The window closes after a challenge unless the level check failed or no attempts remain.
        // is_destroy is then reset for the next click.
        if (JsonUtil.getInt(select_data, "left") == 0)
            is_destroy = false;
        if (is_destroy)
            destroy();
        is_destroy = true;
    }
    /// <summary>
    /// Mop-up button. The tier info is found at id+grade*10, except that 20530, 20130 and 20830
    /// read the +40 entry instead: id 20500 at grade 3 reads 20540. setFubenList must already have
    /// stored that info.
    /// </summary>
    private void onMopup(GameObject go)
    {
        int id = JsonUtil.getInt(select_data, "id");
        Proto.ProtoScriptInfo script_info;
        if ((id + grade * 10) == 20530 || (id + grade * 10) == 20130 || (id + grade * 10) == 20830)
        {
            int id1 = id + (grade + 1) * 10;
            script_info = JsonUtil.getMiniObject(select_data, "" + id1) as Proto.ProtoScriptInfo;
        }
        else
        {
            script_info = JsonUtil.getMiniObject(select_data, "" + (id + grade * 10)) as Proto.ProtoScriptInfo;
        }

        if (JsonUtil.getInt(select_data, "left") == 0)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("102386"));
            return;
        }
        // Needs at least 2 free slots, taken here as packCounts minus currCounts rather than
        // through getEmpty.
        if (PackListUtil.getInstance().packCounts - PackListUtil.getInstance().currCounts < 2)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("110541"));
        }
        else if (script_info.star_level < 3 || script_info.is_pass == 0)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("102387"));
        }
        else if (VipInfoVO.getInstance().vipLevel < (int)VIP.FUBEN_CHECK && VipInfoVO.getInstance().vipLevel < (int)VIP.FUBEN_CHECK_OTHER)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("110542"));
        }
        else
        {

            int cost = JsonUtil.getInt(select_data, "capacity2");
            string gra = "";
            if (grade == 0) gra = LanUtil.getValue("110543");
            if (grade == 1) gra = LanUtil.getValue("110544");
            if (grade == 2) gra = LanUtil.getValue("110545");
            if (grade == 3) gra = LanUtil.getValue("110546");
            string desc = JsonUtil.getString(select_data, "name");
            MyAlert.cancelEnable = true;
            MyAlert.OK_STR = LanUtil.getValue("102391");
            MyAlert.CANCEL_STR = LanUtil.getValue("102392");
			// The dialog text is built from text 102395, the entry name, the tier label and a
			// full-width question mark. Confirming calls mopup.
			MyAlert.getInstance().showWindow(LanUtil.getValue("102395") + desc + gra + "？", mopup, "", null, 0, false, 24, 450, 250, 480, true);
        }
    }

	/// <summary>
	/// Opens the mop-up window for the entry id, or for the "grade.&lt;grade&gt;" id when the entry
	/// has tiers, then closes this window.
	/// </summary>
	private void mopup(){
        int id = JsonUtil.getInt(select_data, "id");
        Proto.ProtoScriptInfo script_info;
        if ((id + grade * 10) == 20530 || (id + grade * 10) == 20130 || (id + grade * 10) == 20830)
        {
            int id1 = id + (grade + 1) * 10;
            script_info = JsonUtil.getMiniObject(select_data, "" + id1) as Proto.ProtoScriptInfo;
        }
        else
        {
            script_info = JsonUtil.getMiniObject(select_data, "" + (id + grade * 10)) as Proto.ProtoScriptInfo;
        }
        FuBenMopupWindow.selectedId = JsonUtil.getInt(select_data, "id");
        if (JsonUtil.getString(select_data, "grade") != null)
        {
            FuBenMopupWindow.selectedId = JsonUtil.getInt(select_data, "grade." + grade);
        }

        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenMopup", 0, 0, null, null));
        AudioUtil.playClickBtnSound();
		destroy ();
	}

    /// <summary>
    /// Counts free bag slots: null entries among provider keys 0 to Count-1, plus slots past the
    /// provider's count. Example: packCounts 60 and 50 entries with 5 null give 5+60-50 = 15.
    /// </summary>
    private int getEmpty()
    {
        int index = PackListUtil.getInstance().packCounts;
        int num = 0;
        Hashtable dataProvider = PackListUtil.getInstance().getDataProvides(0);
        for (int i = 0; i < dataProvider.Count; i++)
        {
            if (dataProvider[i] == null) num++;
        }
        return num + index - dataProvider.Count;
    }

    /// <summary>
    /// Creates a description popup under the main UI and fills it with the current selection.
    /// </summary>
    private void onOpenDesc(GameObject go)
    {
        FubenDescPopup popup = UICreate.create<FubenDescPopup>(DataUtils.getMainUIGo,0,0,0);
        popup.show();
        popup.setData(select_data as Dictionary<string, object>);
    }

    public override void show()
    {
        base.show();
    }

    /// <summary>
    /// Releases the atlas resource and removes the mediator. It also restores the SelectFuBenId
    /// sentinel so the next opening starts with no preselected dungeon.
    /// </summary>
    public override void destroy()
    {
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas", "uiatlas"));
        base.destroy();
        SelectFuBenId = 99999999;
        AppFacade.getInstance().RemoveMediator("FuBenListMediator");
        if (atlas != null)
            Resources.UnloadAsset(atlas.texture);
    }

    void dispose()
    {
        Resources.UnloadAsset(atlas.texture);
    }
}
