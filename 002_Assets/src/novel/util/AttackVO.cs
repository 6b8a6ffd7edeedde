/*
 * Holds the data for one attack: attacker and target ids, skill settings, effect names, camera
 * shake and zoom values, and the resolved attacker and target players.
 */
using UnityEngine;
using System.Collections;
using System;

namespace AssemblyCSharp
{
    public class AttackVO
    {
        /// <summary>
        /// Expected to hold boxed long ids; targetsOne and isAttackRole both depend on that.
        /// </summary>
        public ArrayList targets = new ArrayList();
        public int skillId;
        public bool isHide = false;
        public int attack_step;
        public bool isSecond;
        public int skillLvl;
        public string skillName;
        public Vector2 targetPoint;
        public long attackId;
        public long targetId;
        public bool isMulit;
        public bool isFire;
        public object shake_time = null;
        public object shake_gapPos = null;
        public int shake_type = 0;
        public int move_speed;
        public int attackDis;
        public int range;
        public bool isPoint;
        public string effect_id;
        public string action_effect;
        public int chirpState;
        public string chirp_effect;
        public int action = 2;
        public float effect_scale = 1f;
        public int effect_position;
        public string injury_effect;
        public string skillType;
        public float add_time;
        public int lastOutputFrame;
        public bool no_object_limit = false;
        public int[] effect_attacks;

        public float CamerashrinkRange = 0f;//镜头拉进的距离
        public float CamerashrinkTime = 0f;//开始拉进距离到结束复位的时间
        public int[] injuryAngle;

        public int aoeType;
        public AnimalPlayer attackPlayer;
        public AnimalPlayer targetPlayer;

        //攻击多个目标
        public long targetsOne
        {
            get
            {
                // Returns 0 for a null or empty list; the cast unboxes, so an element that is not
                // a boxed long throws.
                if (targets != null && targets.Count > 0)
                { return (long)targets[0]; }
                return 0;
            }
        }



        public bool force_shake = false;
        public int instantRang;
        public string ExtraEffect;
        public int otherSkill;

        public bool isAttackRole()
        {
            long roleId = PlayerData.getInstance().data.roleId;
            // IndexOf compares boxed values with Equals, so a target stored as a boxed int would
            // not match the long role id.
            if (roleId == attackId || targets.IndexOf(roleId) >= 0)
            {
                return true;
            }
            return false;
        }
    }
}
