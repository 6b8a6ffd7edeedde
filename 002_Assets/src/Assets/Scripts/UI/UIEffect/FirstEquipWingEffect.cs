/*
 * Plays a full-screen effect together with a UI model of the player, built from the player's
 * current career, ids, category, fashion list and equipment list. The model is placed in the panel
 * that the base constructor has already created. While the effect runs, GlobalVar.isMovingCam is
 * true and the player's movement has been stopped.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    /// <summary>
    /// 首次装备翅膀的全屏特效
    /// </summary>
    public class FirstEquipWingEffect : FullscreenEffect
    {
        private ModelPlayer modelPlayer;
        private Vector3 dir;

        public FirstEquipWingEffect(string effectUrl, int duration, int wingID) : base(effectUrl, duration)
        {
            UsData data = new UsData();
            data.occCareer = PlayerData.getInstance().data.occCareer;
            data.cid = PlayerData.getInstance().data.cid;
            data.srcCid = PlayerData.getInstance().data.srcCid;
            data.category = PlayerData.getInstance().data.category;
            data.nickname = "";
            data.hp = 1d;
            data.kind = AnKind.USER;
            data.fashionList = PlayerData.getInstance().data.fashionList;
            data.equipList = PlayerData.getInstance().data.equipList;
            data.IsUI = true;
            data.dir = 0;
            modelPlayer = new ModelPlayer();
            modelPlayer.init(content, Vector3.zero, Vector3.zero, data, null, 1.5f);
        }

        protected override void OnStart()
        {
            // The flag is set and the player stopped before base.OnStart hides the main camera and
            // schedules OnStop.
            GlobalVar.isMovingCam = true;
            GlobalVar.player.stopMove();
            base.OnStart();
        }

        protected override void OnStop()
        {
            // The base method destroys the panel and restores the camera first; only then is the
            // flag cleared.
            base.OnStop();
            GlobalVar.isMovingCam = false;
        }
    }
}
