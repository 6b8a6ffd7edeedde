/*
 * Turns a click on a scene thing into the local player's next action. Tools are handed to
 * clickTool. A living animal that can be attacked is selected and approached to collect or fight.
 * A user player that cannot be attacked is selected and shown in the head panel. Any other thing
 * that is not a role player is approached to view it. The constructor stores the player and
 * publishes itself as the static Instance, so the most recently constructed object wins.
 * clickThing returns false on every path.
 */
using UnityEngine;


namespace AssemblyCSharp
{
    class PlayerClick
    {
        public static PlayerClick Instance;
        private RolePlayer _player;
        public PlayerClick(RolePlayer player)
        {
            this._player = player;
            Instance = this;

        }

        public bool clickThing(ThingPlayer target)
        {
            

            if (target is ToolPlayer)
            {
                this.clickTool(target as ToolPlayer);
                return false;
            }
            // A null target or a role player falls through to the final return with no action.
            if (target != null && !(target is RolePlayer))
            {
                if (target is AnimalPlayer)
                {
                    AnimalPlayer animal = target as AnimalPlayer;
                    // An attackable animal's corpse is ignored. A living one is selected once, if
                    // MainWinUtil allows it, and then approached to PRODUCE when its cid is
                    // collectable, otherwise to FIGHT.
                    if (GlobalVar.fight.canAttack(animal))
                    {//攻击
                        if (animal.isDead)
                        {//尸体
                        }
                        else
                        {
                            if (!animal.selected && MainWinUtil.canSelected(target.data))
                            {
                                animal.selected = true;
                                AppFacade.getInstance().SendNotification("showNpcHead", target.data);
                            }
                            if (FightControl.canCollect(animal.data.cid))
                                _player.moveToObject(target, RolePlayer.PRODUCE);
                            else
                                _player.moveToObject(target, RolePlayer.FIGHT);
                        }

                    }
                    else
                    {//查看
                        // A user player that cannot be attacked is recorded by roleId in
                        // FightConfig and ends the click here without a normal move. The exception
                        // is the ZhenMo instance, where a stone player is approached to SAVE. In
                        // scene 40003 the target is left unselected.
                        if (target is UserPlayer && MainWinUtil.canSelected(target.data))
                        {
                            FightConfig.selectedId = target.data.roleId;
                            if (PlayerData.getInstance().data.sceneId == 40003)
                            {
                                target.selected = false;
                            }
                            else
                            {
                                target.selected = true;
                            }
                            if (FuBenUtil.isZhenMoFuben())
                            {
                                if (target is UserPlayer && (target as UserPlayer).isStone)
                                    _player.moveToObject(target, RolePlayer.SAVE);
                            }
                            // While auto-hooking is paused, HookControl's Resume is scheduled on
                            // the default frame timer so hooking continues after this selection.
                            if (GlobalVar.hooking && HookControl.Instance.isPause)
                                FrameTimerManager.getTimer("default").add(3, 1, HookControl.Instance.Resume, null);

                            AppFacade.getInstance().SendNotification("showNpcHead", target.data);
                            return false;
                        }
                        // Any other non-attackable animal, including a user player that
                        // MainWinUtil refuses, is selected and approached in VIEW mode.
                        animal.selected = true;
                        _player.moveToObject(target, RolePlayer.VIEW);
                    }
                }
                else
                {
                    _player.moveToObject(target, RolePlayer.VIEW);
                }
            }
            return false;
        }


        public void clickTool(ToolPlayer target)
        {
        }

    }
}
