/*
 * Plain data holder for one team member, read by the head panel and by TeamManager; of its fields,
 * only isLeader has an explicit default, false.
 */
using System;

    public class TeamMemVo
    {
        public long id;
        public String name;
        public int lv;
        public int hp;
        public int maxHp;
        public int fighting;
		public int career;
		public int gender;
        public bool isLeader = false;
        public int onLine;
        public int state;
		public int entryId;
        public double objId;
        public int title;
        public TeamMemVo()
        {
            
        }
    }
