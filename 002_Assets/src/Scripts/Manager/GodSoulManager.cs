/*
 * Holds the client-side god soul state: the bag list, the equipped cell list, currency counters,
 * bag and cell capacity and a property list, all reached through one lazily created shared
 * instance. Query methods compare bag souls with equipped cells by type, then quality, then level.
 * They use this to pick upgrade candidates, decomposition candidates and red-point states. The
 * best-candidate dictionary is cached and rebuilt only while dataChange is set, so every method
 * that changes either list sets that flag. Inlay, decompose and take-down requests are not applied
 * here; they are sent as AppFacade notifications, and floating text is shown when a rule blocks an
 * inlay.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

//神魂管理器
public class GodSoulManager {
    //背包-神魂
    private List<GodSoulVO> godSouls = new List<GodSoulVO>();

    //神魂格子
    private List<GodSoulVO> godSoulCells = new List<GodSoulVO>();

    //经验
    public long exp;

    //碎片
    public long piece;

    //魂石
    public long stone;
    /// <summary>
    /// Number of open cells; cell indices run from 1 to cellSize. Index 7 is the core cell and is
    /// only usable when cellSize is 7.
    /// </summary>
    public int cellSize;

    //背包大小
    public int bagSize;

    //备选神魂
    private Dictionary<int, GodSoulVO> bagBestDic = new Dictionary<int, GodSoulVO>();

    //自身属性
    public List<GodSoulPropertyVO> propertyList = new List<GodSoulPropertyVO>();
    private static GodSoulManager instance;

    //数据是否有改变
    private bool dataChange = true;

    /// <summary>
    /// Creates the shared instance on the first call; every later call returns that same object.
    /// </summary>
    public static GodSoulManager GetInstance() {
        if (instance == null) instance = new GodSoulManager();
        return instance;
    }

    /// <summary>
    /// With isShowZero false this builds a new list without zero-valued entries. With true it
    /// returns the stored list itself, so a caller's edits change the manager's state.
    /// </summary>
    public List<GodSoulPropertyVO> GetGodSoulProperty(bool isShowZero = false) {
        if (!isShowZero) {
            List<GodSoulPropertyVO> list = propertyList.FindAll(p => p.value != 0);
            if (list == null) return new List<GodSoulPropertyVO>();
            return list;
        }

        return propertyList;
    }

    //背包已满
    public bool IsFullBag() {
        // Uses >= so a bag holding more than bagSize also counts as full. In that case BagOddCount
        // goes negative, e.g. bagSize 50 with 52 souls gives -2.
        return godSouls.Count >= bagSize;
    }

    //获取开放背包的剩余个数
    public int BagOddCount() {
        return bagSize - godSouls.Count;
    }

    //有没有空位
    public bool HasNullCell() {
        // Checks each 1-based index up to cellSize for a missing entry; with cellSize 0 the loop
        // is skipped and the result is false.
        for (int index = 1; index <= cellSize; index++) {
            GodSoulVO vo = GetGodSoulCell(index);
            if (vo == null) return true;
        }

        return false;
    }
    /// <summary>
    /// Stores the given reference and does not set dataChange, since the property list plays no
    /// part in the cached candidates.
    /// </summary>
    public void SetGodSoulProperty(List<GodSoulPropertyVO> propertyList) {
        this.propertyList = propertyList;
    }

    //获取背包-神魂
    public List<GodSoulVO> GetGodSouls() {
        return godSouls;
    }

    //获取背包-神魂备选
    public Dictionary<int, GodSoulVO> GetGodSoulBagBest() {
        // Returns the cached dictionary until a list change sets dataChange, and callers share
        // that one object, which is cleared on the next rebuild. The first pass keeps, per type,
        // the non-Essence bag soul with the highest quality, with higher level breaking ties; on a
        // full tie the earlier soul stays. The second pass drops a type when an equipped cell of
        // that type has higher quality, or equal quality and equal or higher level. Example: a bag
        // soul of quality 2, level 5 is dropped against a cell of quality 2, level 5, and kept
        // against quality 2, level 4.
        if (!dataChange) return bagBestDic;
        bagBestDic.Clear();
        for (int i = 0; i < godSouls.Count; i++) {
            GodSoulVO godsoulVO = godSouls[i];
            if (godsoulVO.kind == GodSoulKind.Essence) continue;
            GodSoulVO vo = null;
            if (bagBestDic.TryGetValue(godsoulVO.type, out vo)) {
                if (godsoulVO.quality > vo.quality)
                    bagBestDic[godsoulVO.type] = godsoulVO;
                else if (godsoulVO.quality == vo.quality && godsoulVO.level > vo.level) {
                    bagBestDic[godsoulVO.type] = godsoulVO;
                }
            }
            else
                bagBestDic[godsoulVO.type] = godsoulVO;
        }

        for (int i = 0; i < godSoulCells.Count; i++) {
            GodSoulVO godsoulVO = godSoulCells[i];
            GodSoulVO vo = null;
            if (bagBestDic.TryGetValue(godsoulVO.type, out vo)) {
                if (godsoulVO.quality > vo.quality) bagBestDic.Remove(godsoulVO.type);
                else if (godsoulVO.quality == vo.quality && godsoulVO.level >= vo.level) {
                    bagBestDic.Remove(godsoulVO.type);
                }
            }
        }

        dataChange = false;
        return bagBestDic;
    }

    //获取背包-神魂 按类型排序
    public List<GodSoulVO> GetGodSoulsBag() {
        // Sorts the stored list in place by GodSoulVO's own ordering, so the bag order changes for
        // every later reader.
        godSouls.Sort();
        return godSouls;
    }

    //是否被排斥 与已经装备的格子 对比
    public bool IsExcludeType(int type) {
        if (GetExcludeTypeCell(type) != null) return true;
        return false;
    }

    //获取被排斥的格子 与已经装备的格子 对比
    public GodSoulVO GetExcludeTypeCell(int type, bool includeSelf = true) {
        return godSoulCells.Find(g => g.IsExcludeType(type, includeSelf));
    }
    /// <summary>
    /// Results are: the index of an equipped soul of the same type (a replacement), else -2 when an
    /// equipped cell excludes the type, else the first empty index from 1 to cellSize, else -1 when
    /// every cell is taken. The same-type check runs before the exclusion check.
    /// </summary>
    public int GetInlayIndex(int inlayType) {
        int index = -1;

        //与位置是一样的
        GodSoulVO vo = GetGodSoulCellType(inlayType);
        if (vo != null) return vo.index;

        //被排除
        if (IsExcludeType(inlayType)) return -2;

        for (int i = 1; i <= cellSize; i++) {
            GodSoulVO g = GetGodSoulCell(i);
            if (g == null) return i;
        }
        return index;
    }

    public GodSoulVO GetGodSoul(string uuid) {
        return godSouls.Find(g => g.uuid == uuid);
    }

    public List<GodSoulVO> GetGodSoulCells() {
        return godSoulCells;
    }

    /// <summary>
    /// Replaces the whole list reference and marks the cache for rebuild.
    /// </summary>
    public void SetGodSoulCells(List<GodSoulVO> godSoulCells) {
        this.godSoulCells = godSoulCells;
        dataChange = true;
    }

    public GodSoulVO GetGodSoulCell(int index) {
        return godSoulCells.Find(g => g.index == index);
    }
    public GodSoulVO GetGodSoulCell(string uuid) {
        return godSoulCells.Find(g => g.uuid == uuid);
    }

    /// <summary>
    /// Clears whatever sits at the same index first, so each index holds at most one entry.
    /// </summary>
    public void AddGodSoulCell(GodSoulVO vo) {
        RemoveGodSoulCell(vo.index);
        godSoulCells.Add(vo);
        dataChange = true;
    }

    public void RemoveGodSoulCell(int index) {
        // When no cell has this index, Find yields null and the removal leaves the list unchanged.
        GodSoulVO vo = godSoulCells.Find(g => g.index == index);
        RemoveGodSoulCell(vo);
        dataChange = true;
    }

    private void RemoveGodSoulCell(GodSoulVO vo) {
        godSoulCells.Remove(vo);
        dataChange = true;
    }

    public void AddGodSoul(GodSoulVO vo) {
        // Removing by uuid first means a repeated uuid replaces the old entry, which then moves to
        // the end of the bag.
        RemoveGodSoul(vo.uuid);
        godSouls.Add(vo);
        dataChange = true;
    }

    public void SetGodSoul(List<GodSoulVO> godSouls) {
        this.godSouls = godSouls;
        dataChange = true;
    }

    public void RemoveGodSoul(string uuid) {
        GodSoulVO vo = godSouls.Find(g => g.uuid == uuid);
        RemoveGodSoul(vo);
    }

    public void RemoveGodSoul(GodSoulVO vo) {
        godSouls.Remove(vo);
        dataChange = true;
    }

    //获取背包 指定页
    public List<GodSoulVO> GetGodSoul(int page, int perPageCount) {
        // The page number is zero-based. Slots past the end of the bag are filled with empty
        // GodSoulVO objects, so each page always has perPageCount entries. Example: 7 souls,
        // perPageCount 5, page 1 gives souls 5 and 6 plus three empty entries.
        List<GodSoulVO> godSouls = new List<GodSoulVO>();
        if (this.godSouls == null) return godSouls;
        for (int i = perPageCount * page; i < perPageCount * (page + 1); i++) {
            if (this.godSouls.Count > i) {
                godSouls.Add(this.godSouls[i]);
            }
            else {
                GodSoulVO vo = new GodSoulVO();
                godSouls.Add(vo);
            }
        }
        return godSouls;
    }

    //测试数据
    public void InitTestData() {
        // Fixed sample data: ten bag souls with uuids set to each code and to code times ten,
        // three equipped cells at levels 1 to 3, and six properties.
        exp = 11315;
        piece = 131213;
        stone = 165465;

        int[] codes = new[] { 1001, 1102, 1103, 2001, 3001 };
        for (int i = 0; i < codes.Length; i++) {
            GodSoulVO vo = GodSoulUtil.CreateGodSoul(codes[i]);
            vo.uuid = codes[i].ToString();
            AddGodSoul(vo);
        }

        codes = new[] { 1001, 1102, 1103, 2001, 3001 };
        for (int i = 0; i < codes.Length; i++) {
            GodSoulVO vo = GodSoulUtil.CreateGodSoul(codes[i]);
            vo.uuid = (codes[i] * 10).ToString();
            AddGodSoul(vo);
        }

        codes = new[] { 3102, 2104, 1105 };
        for (int i = 0; i < codes.Length; i++) {
            GodSoulVO vo = GodSoulUtil.CreateGodSoul(codes[i]);
            vo.uuid = (codes[i] * 10).ToString();
            vo.index = i;
            vo.level = 1 + i;
            AddGodSoulCell(vo);
        }

        List<GodSoulPropertyVO> list = new List<GodSoulPropertyVO>();
        GodSoulPropertyVO property = new GodSoulPropertyVO();
        property.type = "attack";
        property.value = 102;
        list.Add(property);
        property = new GodSoulPropertyVO();
        property.type = "defense";
        property.value = 152;
        list.Add(property);
        property = new GodSoulPropertyVO();
        property.type = "hp";
        property.value = 1532;
        list.Add(property);
        property = new GodSoulPropertyVO();
        property.type = "attackBasePer";
        property.value = 0.012f;
        list.Add(property);
        property = new GodSoulPropertyVO();
        property.type = "defenseBasePer";
        property.value = 0.0152f;
        list.Add(property);
        property = new GodSoulPropertyVO();
        property.type = "hpBasePer";
        property.value = 0.021f;
        list.Add(property);

        SetGodSoulProperty(list);
    }

    //获取分解神魂
    public List<GodSoulVO> GetDecompose(GodSoulQuality quality) {
        Dictionary<int, GodSoulVO> bestDic = GetGodSoulBagBest();
        Dictionary<int, GodSoulVO> bestTypeDic = GetBestType();
        // Essence souls are always included. Souls with two or more property types are always kept
        // out, as are the current best candidates. Any other soul is included when its quality is
        // at or below the given quality.
        List<GodSoulVO> list = godSouls.FindAll(g => {
            if (g.kind == GodSoulKind.Essence) return true;
            if (g.propertyType.Count >= 2) return false;
            if (bestDic.ContainsValue(g)) return false;
            if (g.quality <= quality)
                return true;
            return false;
        });
        if (list != null)
            return list;
        return new List<GodSoulVO>();
    }

    //获取格子里的某个类型
    public GodSoulVO GetGodSoulCellType(int type) {
        return godSoulCells.Find(g => g.type == type);
    }

    //获取最好的此类型最好的神魂
    public GodSoulVO GetGodSoulBest(int type) {
        // Searches the bag only and returns null when it holds no soul of this type. Quality is
        // compared first, then level, and the earlier soul wins a full tie.
        List<GodSoulVO> voList = godSouls.FindAll(g => g.type == type);
        if (voList == null || voList.Count == 0) return null;
        GodSoulVO vo = voList[0];
        for (int i = 1; i < voList.Count; i++) {
            if (vo.quality < voList[i].quality) vo = voList[i];
            else if (vo.quality == voList[i].quality && vo.level < voList[i].level) vo = voList[i];
        }

        return vo;
    }

    //获取每个类型最好的
    public Dictionary<int, GodSoulVO> GetBestType() {
        // Works like the first pass of GetGodSoulBagBest, but it includes Essence souls, ignores
        // equipped cells and builds a new dictionary on every call.
        Dictionary<int, GodSoulVO> dic = new Dictionary<int, GodSoulVO>();
        for (int i = 0; i < godSouls.Count; i++) {
            GodSoulVO vo = godSouls[i];
            if (dic.ContainsKey(vo.type)) {
                GodSoulVO bestVO = dic[vo.type];
                if (vo.quality > bestVO.quality) dic[vo.type] = vo;
                else if (bestVO.quality == vo.quality && vo.level > bestVO.level) dic[vo.type] = vo;
            }
            else dic[vo.type] = vo;
        }

        return dic;
    }

    //是否格子中已经装备了更好的
    public bool IsCellBetter(GodSoulVO vo) {
        //格子里已有
        GodSoulVO cell = GetGodSoulCellType(vo.type);

        // Returns true only when vo is a cached upgrade candidate and has a place to go. A Normal
        // soul qualifies if it is not excluded and either fewer Normal souls than min(cellSize, 6)
        // are equipped or a soul of its type is already equipped. A Core soul qualifies only while
        // no core is equipped and cellSize is 7. Example: cellSize 4 with 3 Normal cells filled
        // and vo as the best of its type gives true.
        Dictionary<int, GodSoulVO> dic = GetGodSoulBagBest();

        //普通神魂
        if (vo.kind == GodSoulKind.Normal) {
            //被遮挡
            if (IsExcludeType(vo.type)) return false;
            //主格子未满
            int mainCell = Math.Min(cellSize, 6);
            List<GodSoulVO> list = godSoulCells.FindAll(g => g.kind == GodSoulKind.Normal);
            if (mainCell > list.Count) return dic.ContainsValue(vo);
            //格子里有同类的
            if (cell != null) return dic.ContainsValue(vo);
        }
        //核心神魂
        else if (vo.kind == GodSoulKind.Core) {
            GodSoulVO core = godSoulCells.Find(g => g.kind == GodSoulKind.Core);

            if (core == null) {
                if (cellSize != 7) return false;
                return dic.ContainsValue(vo);
            }
        }

        return false;
    }

    private void InlayNormal(GodSoulVO godSoulVO) {
        string msg = "";

        // Turns the GetInlayIndex result into a response. With -1, or index 7 for a non-core soul,
        // it shows a floating text. With -2 it names the equipped soul that excludes this type.
        // Any other index sends sGodSoulInlay with that index and the uuid.
        int index = GetInstance().GetInlayIndex(godSoulVO.type);
        if (index == -1 || (index == 7 && godSoulVO.kind!=GodSoulKind.Core)) {
            msg = LanUtil.getValue(LanUtil.getValue(310489));
            FloatTextControl.Show(msg);
        }
        else if (index == -2) {
            GodSoulVO vo = GetExcludeTypeCell(godSoulVO.type);
            string tip = LanUtil.getValue(LanUtil.getValue(310490));
            msg = string.Format(tip, vo.colorName);
            FloatTextControl.Show(msg);
        }
        else {
            InlayShenhun message = new InlayShenhun();
            message.index = index;
            message.uuid = godSoulVO.uuid;
            AppFacade.getInstance().SendNotification("sGodSoulInlay", message);
        }
    }

    private void InlayCore(GodSoulVO godSoulVO) {
        // The core cell is index 7. Inlaying is blocked unless cellSize is 7, and is allowed when
        // that cell is empty or holds the same type, which then gets replaced.
        GodSoulVO core = GetInstance().GetGodSoulCell(7);
        string msg = "";
        if (cellSize != 7) {
            msg = LanUtil.getValue(LanUtil.getValue(310480));
            FloatTextControl.Show(msg);
        }
        else if (core == null || core.type == godSoulVO.type) {
            InlayShenhun m = new InlayShenhun();
            m.index = 7;
            m.uuid = godSoulVO.uuid;
            AppFacade.getInstance().SendNotification("sGodSoulInlay", m);
        }
        else if (core != null) {
            msg = LanUtil.getValue(LanUtil.getValue(310491));
            FloatTextControl.Show(msg);
        }
    }

    //装备
    public void Inlay(string uuid) {
        // Does nothing for a uuid that is not in the bag or for a kind other than Normal or Core.
        GodSoulVO godSoulVO = GetInstance().GetGodSoul(uuid);
        if (godSoulVO == null) {
            return;
        }
        if (godSoulVO.kind == GodSoulKind.Normal) InlayNormal(godSoulVO);
        else if (godSoulVO.kind == GodSoulKind.Core) InlayCore(godSoulVO);  
    }

    //分解-lua调用
    public void Lua_Decompose(string uuid, bool isShowWarn) {
        List<string> uuids = new List<string>();
        uuids.Add(uuid);
        Decompose(uuids, isShowWarn);
    }

    //分解
    public void Decompose(List<string> uuids, bool isShowWarn = false) {
        // With the warning on, the colorNames of rare souls are joined with commas. If none are
        // rare the request is sent at once. Otherwise it is sent only from the confirm callback of
        // the alert, and that callback captures the same uuids list.
        if (isShowWarn) {
            string names = "";
            for (int i = 0; i < uuids.Count; i++) {
                GodSoulVO vo = GetInstance().GetGodSoul(uuids[i]);
                if (!vo.isRare) continue;
                if (string.IsNullOrEmpty(names)) names = vo.colorName;
                else names += "," + vo.colorName;
            }

            if (string.IsNullOrEmpty(names))
                AppFacade.getInstance().SendNotification("sGodSoulDecompose", uuids);
            else {
                string msg = string.Format(LanUtil.getValue(LanUtil.getValue(310492)), names);
                MyAlert.cancelEnable = true;
                MyAlert.getInstance()
                    .showWindow(msg, () => { AppFacade.getInstance().SendNotification("sGodSoulDecompose", uuids); },
                        "");
            }
        }
        else
            AppFacade.getInstance().SendNotification("sGodSoulDecompose", uuids);
    }

    //卸下
    public void TakeDown(int index) {
        AppFacade.getInstance().SendNotification("sGodSoulTakeDown", index);
    }

    //更新红点-符文
    public void UpdateRedPointCell() {
        GodSoulVO vo;
        bool b = false;
        //隐藏所有格子的红点
        for (int i = 0; i < cellSize; i++) {
            // Red point ids run from 197 upward, one per cell; a cell with index n maps to 197 + n
            // - 1. All of them are cleared first so that cells left empty stay off.
            RedPointManager.GetInstance().SetState(197 + i, false);
        }

        //显示有作用的格子的红点
        for (int i = 0; i < godSoulCells.Count; i++) {
            vo = godSoulCells[i];
            // A cell is marked when the stored exp covers its exp and it is not at max level. For
            // example, exp 500 against a cell exp of 300 marks it.
            if (vo == null || exp < vo.exp || vo.IsMaxLevel())
                b = false;
            else b = true;
            RedPointManager.GetInstance().SetState(197 + (vo.index - 1), b);
        }
    }

    //更新红点-背包
    public void UpdateRedPointBag() {
        //背包里是否有更好的
        GodSoulVO vo;
        bool b = false;
        for (int i = 0; i < godSouls.Count; i++) {
            vo = godSouls[i];
            if (IsCellBetter(vo)) {
                b = true;
                break;
            }
        }

        // One red point covers the whole bag, and it is set as soon as any bag soul passes
        // IsCellBetter.
        RedPointManager.GetInstance().SetState(207, b);
    }

    /// <summary>
    /// Bag and cell red points are independent, so the order of these two calls does not change the
    /// result.
    /// </summary>
    public void UpdateRedPoint() {
        UpdateRedPointBag();
        UpdateRedPointCell();
    }
}
