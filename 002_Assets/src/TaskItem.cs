/*
 * List cell that shows one boss as its level plus underlined name and a countdown, and sends the
 * player to that boss when the name is clicked. setData fills the labels and keeps the position,
 * scene and time from a TaskBossVO; SetTimeLabel, driven by BossInfoPanel's timer, stores a new
 * time and redraws it.
 */
using UnityEngine;
using System;
using AssemblyCSharp;
public class TaskItem : DragListCell
{

    //------------reference---------//
    private UILabel m_boss;
    private UILabel m_time;

    private int scene_id;
    private Vector2 pos;
    public int time;

    //-----------------------------------------------UI-----------------------------//
    protected override void createChildren()
    {
        base.createChildren();
        m_boss = UICreate.createLabel(this.gameObject, "", -134, 0, 100, 30, 20);
        BoxCollider box1 = m_boss.gameObject.AddComponent<BoxCollider>();
        // The collider is widened to 172 and shifted 84 right so clicks along the name row hit it.
        box1.size = new Vector3(172, 31);
        box1.center = new Vector3(84, 0, 0);
        m_boss.gameObject.AddComponent<UIEventListener>().onClick = (GameObject go) =>
        {
            // Both the direct move and the route through WorldMapUtil.endPoint use the pos and
            // scene_id stored by the last setData.
            GlobalVar.player.moveToObject(this.pos,RolePlayer.SCENE);
            WorldMapUtil.endPoint = new AutoRouteVO()
            
            {
                action = RolePlayer.SCENE,
                sceneId = this.scene_id,
                absolute = new Vector2(this.pos.x, this.pos.y),
            };
          
            WorldMapUtil.moveTo(WorldMapUtil.endPoint);
        };
        m_time = UICreate.createLabel(this.gameObject, "", 46, 0, 100, 30, 20);
        UIDragPanelContents main2 = m_boss.gameObject.AddComponent<UIDragPanelContents>();
        // The draggable panel is found three parents above the label, so dragging over a name
        // still scrolls the list; this lookup depends on that exact hierarchy depth.
        main2.draggablePanel = m_boss.parent.parent.parent.gameObject.GetComponent<UIDraggablePanel>();
    }
    protected override void setData(object v)
    {
        TaskBossVO vo = v as TaskBossVO;
        m_boss.text = string.Format("Lv{0} ", vo.boss_level) + string.Format("[u]{0}[/u]", vo.boss_name);
        // A time of 0 or less shows the fixed localized text in place of a countdown.
        if (vo.boss_time > 0)
        {
            m_time.text = TimeTransform.getInstance().transSeconds6(vo.boss_time);
        }
        else
        {
            m_time.text =LanUtil.getValue("107801");
        }

        pos = vo.boss_pos;
        scene_id = vo.scene_id;
        time = System.Convert.ToInt32(vo.boss_time);
    }

    public void SetTimeLabel(int myTime)
    {
        time = myTime;
        // time is stored before the null check, so the countdown keeps moving even before the
        // label exists.
        if (m_time == null) return;
        if (time > 0)
        {
            m_time.text = TimeTransform.getInstance().transSeconds6(time);
        }
        else
        {
            m_time.text = LanUtil.getValue("107801");
        }
    }

}
