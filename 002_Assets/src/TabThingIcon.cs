/*
 * Picks a target with each tap of the button, walking TabThing's sorted list. It prefers bosses
 * and players, then falls back to the nearest eligible thing within range. tabIndex persists
 * between clicks as the cursor into the list, and lastSelected keeps only one thing selected at a
 * time. After a pick, f starts a 15-step cooldown that blocks clicks while a dark filled overlay
 * drains. showEverything slides the button in or out.
 */
using AssemblyCSharp;
using UnityEngine;

public class TabThingIcon : MonoBehaviour {
    private int tabIndex = 0;
    private float lastTime = 0;
    private const int NPC_RANGE = 100;
    private const int MONSTER_RANGE = 600;

    private Vector3 pos = new Vector3(-23f, 23f, 0);
    private UISprite mask;

    private ThingPlayer lastSelected;

    private float f = 0;

    protected UIAtlasSimpleBg bg;

    private void Start() {
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localPosition = pos;
        gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 1);

        // This first sprite takes the clicks through a collider 1.5 times its size (106.5 for 71).
        // mask is then reassigned to the overlay, and only the overlay is used later.
        mask = UICreate.createUISprite(gameObject, "tab", 0, 0, onClick);
        mask.SetDimensions(71, 71);
        mask.depth = 5;
        mask.transform.localPosition = new Vector3(0.5f, -0.5f);

        BoxCollider box = mask.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(mask.width * 1.5f, mask.height * 1.5f, 0);

        mask = UICreate.createUISprite(gameObject, "tab", 0, 0, null);
        mask.color = new Color(0, 0, 0, 150 / 255.0f);
        mask.type = UISprite.Type.Filled;
        mask.SetDimensions(71, 71);
        mask.depth = 6;
        mask.transform.localPosition = new Vector3(0.5f, -0.5f);

        mask.fillAmount = 0;
    }

    private void onClick(GameObject g) {
        // The list is re-sorted at most once every five real seconds.
        if (Time.realtimeSinceStartup - lastTime > 5f) {
            lastTime = Time.realtimeSinceStartup;
            TabThing.getInstance().sort();
        }

        // Nothing happens if the list is empty, the cooldown is running, the scene id is 60100, or
        // the scene id divided by 100 is 286 (ids 28600 to 28699).
        if (TabThing.getInstance().data.Count == 0 || f > 0 || MapConfig.currSceneId == 60100 || PlayerData.getInstance().data.sceneId / 100 == 286) return;

        if (tabIndex >= TabThing.getInstance().data.Count) tabIndex = 0;
        int initIndex = tabIndex;

        SortVO vo = getBossOrPlayer();

        // getBossOrPlayer moves tabIndex. On success the cursor steps past the found entry; on
        // failure it is put back for the fallback scan.
        if (vo != null) tabIndex++; else tabIndex = initIndex;

        int count = 0;
        // The fallback checks at most 20 entries, wrapping around. An NPC must be within 100; any
        // other thing must be within 600 and must not be a user inside a dungeon, a SHOUHU or
        // GirlGodId, or camp 1 during faction guard. For example, a 3-entry list with nothing
        // eligible is cycled through about seven times and then ends with null.
        while (vo == null && count < 20) {
            vo = TabThing.getInstance().data[tabIndex] as SortVO;
            if (vo.data.kind == AnKind.NPC) {
                if (vo.dis > NPC_RANGE) {
                    vo = null;
                }
            }
            else {
                if (vo.dis > MONSTER_RANGE) {
                    vo = null;
                }
                else if (FuBenUtil.isFuben() && vo.data.kind == AnKind.USER) {
                    vo = null;
                }
                else if (vo.data.kind == AnKind.SHOUHU || vo.data.kind == AnKind.GirlGodId) {
                    vo = null;
                }
                else if (FuBenUtil.isfactionGuard() && vo.data.camp == 1) {
                    vo = null;
                }
            }

            count++;
            tabIndex++;
            if (tabIndex >= TabThing.getInstance().data.Count) tabIndex = 0;
        }

        if (vo == null) return;

        ThingPlayer t = ThingUtil.getThingById(vo.id);
        // Missing things, the already selected target, and targets that cannot be selected end the
        // click without any change.
        if (t == null || t.data.roleId == FightConfig.selectedId || !MainWinUtil.canSelected(t.data)) return;

        if (PlayerData.getInstance().data.pk_state == BattleModeEnum.Force)//强制pk模式
        {
            if (FactionManager.GetInstance().GetisMyFactionbyid(t.data.roleId) || TeamManager.GetInstance().GetisMyteambyid(t.data.roleId) || FriendsManager.GetInstance().IsMyFriendbyid(t.data.roleId))
                return;
        }

        // The first time, lastSelected is taken from the current selection. After that, if
        // something else was selected elsewhere and the id is nonzero, that thing is deselected.
        if (lastSelected == null) lastSelected = ThingUtil.getThingById(FightConfig.selectedId);
        else if (lastSelected.data.roleId != FightConfig.selectedId && FightConfig.selectedId != 0)
        {
            ThingUtil.getThingById(FightConfig.selectedId).selected = false;
        }

        FightConfig.selectedId = t.data.roleId;
        t.selected = true;
        AppFacade.getInstance().SendNotification("showNpcHead", t.data);

        if (lastSelected != null && lastSelected != t) lastSelected.selected = false;//解决选中闪烁问题，先缓存点击的对象再取消另一个对象选中状态
        lastSelected = t;

        // Each onFilled call lowers f by one and sets the fill to f / 15, for example 14 / 15 ≈
        // 0.93. Clicks stay blocked until f reaches 0.
        f = 15;
        FrameTimerManager.getInstance().add(1, 15, onFilled);
    }

    /// <summary>
    /// Returns a boss within 600 at once. A player within range is returned when no monster is
    /// near, or when monsters are near but fight.canAttack allows attacking the player. If the scan
    /// started mid-list and found nothing, it restarts once from 0. If it started at 0, it returns
    /// null and leaves tabIndex at the list count.
    /// </summary>
    private SortVO getBossOrPlayer() {
        bool hasM = hasMonster();
        bool isFirst = (tabIndex == 0);

        for (; tabIndex < TabThing.getInstance().data.Count; tabIndex++) {
            SortVO vo = TabThing.getInstance().data[tabIndex] as SortVO;
            if (vo.data.boss != 0 || vo.data is UsData) {
                if (vo.dis < MONSTER_RANGE) {
                    if (vo.data.boss != 0) return vo;
                    else if (hasM) {//且场景存在怪物
                        if (GlobalVar.fight.canAttack(ThingUtil.getThingById(vo.id))) return vo;
                    } else {//或不存在怪物
                        return vo;
                    }
                }
            }
        }

        if (!isFirst) {//tab到最后一个对象后跳到当前场景第一个对象处
            tabIndex = 0;
            return getBossOrPlayer();
        }
        else return null;
    }

    private bool hasMonster() {
        // True only when a MONSTER-kind thing is closer than 600.
        for (int i = 0; i < TabThing.getInstance().data.Count; i++) {
            SortVO vo = TabThing.getInstance().data[i] as SortVO;
            if (vo.dis < MONSTER_RANGE && vo.data.kind == AnKind.MONSTER) {
                return true;
            }
        }
        return false;
    }

    public void changClick() {
        // Runs the same selection as a click; the GameObject argument is not read.
        onClick(null);
    }

    private void onFilled() {
        f--;
        mask.fillAmount = f / 15f;
    }

    /// <summary>
    /// 显示或隐藏
    /// </summary>
    /// <param name="isShow"></param>
    public void showEverything(bool isShow) {
        if (isShow) {
            // Both tweens are local moves that send the SwithOutEnd message when they finish;
            // hiding moves the button to x = 300.
            iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
        }
        else {
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(300, 0, 0), "time", MainWinUtil.flashHideTime, "islocal", true, "oncomplete", "SwithOutEnd"));
        }
    }
}
