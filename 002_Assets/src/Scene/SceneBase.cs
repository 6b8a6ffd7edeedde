/*
 * Serves as the base scene component. Enter caches the dictionaries of other players and of world
 * things and then calls the OnEnter hook. GetMonster and GetUser read those cached dictionaries,
 * so Enter must run first. Both return the nearest valid target to the local role's current point,
 * or null when none qualifies. Subclasses override the virtual hooks for enter, exit and
 * battle-mode changes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class SceneBase : MonoBehaviour
    {
        protected SceneRule sceneRule;

        private Dictionary<string, UserPlayer> userDic;
        private Dictionary<string, ThingPlayer> thingDic;

        public void Enter()
        {
            userDic = ThingUtil.getAllOtherThingPlayer().playerDic;
            thingDic = ThingUtil.things();
            OnEnter();
        }

        public virtual void OnEnter()
        {
        }

        public virtual void OnExit()
        {
        }

        public virtual void OnSwitchBattleMode(BattleModeEnum mode)
        {
        }

        /// <summary>
        /// The base version returns null whatever the pk state is.
        /// </summary>
        public virtual AnimalPlayer GetTarget()
        {
            BattleModeEnum mode = PlayerData.getInstance().data.pk_state;
            return null;
        }

        public virtual AnimalPlayer GetMonster()
        {
            AnimalPlayer player;
            AnimalPlayer nearPlayer = null;
            // This is a distance sentinel. A target 999999 or more away is never picked. Because
            // the comparison is strict, the first of two equally near targets is kept.
            float nearDistance = 999999;
            Vector2 to = RolePlayer.getInstance().currentPoint;
            foreach (ThingPlayer thing in thingDic.Values)
            {
                // Things that are not AnimalPlayer, cannot be attacked, or fail the fight check
                // for this role are skipped.
                player = thing as AnimalPlayer;
                if (null == player || !player.CanBeAttacked()) continue;
                if (!GlobalVar.fight.canAttack(player, 0, false)) continue;
                float distance = Vector2.Distance(player.currentPoint, to);
                if (distance < nearDistance)
                {
                    nearPlayer = player;
                    nearDistance = distance;
                }
            }
            return nearPlayer;
        }

        public virtual UserPlayer GetUser()
        {
            UserPlayer nearPlayer = null;
            float nearDistance = 999999;
            Vector2 to = RolePlayer.getInstance().currentPoint;
            // Users are filtered only by CanBeAttacked. No fight check applies here, unlike
            // GetMonster.
            foreach (UserPlayer player in userDic.Values)
            {
                if (!player.CanBeAttacked()) continue;
                float distance = Vector2.Distance(player.currentPoint, to);
                if (distance < nearDistance)
                {
                    nearPlayer = player;
                    nearDistance = distance;
                }
            }
            return nearPlayer;
        }
    }

    public class SceneRule
    {
        public SceneRule()
        {
        }
    }
}
