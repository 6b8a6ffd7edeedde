/*
 * A scene object that cannot be attacked and keeps one ThunderEffect per target id in a Hashtable,
 * each started from its own roleId to the target. Adding a target that is already there does
 * nothing, and removing one ends and drops its effect. dispose ends every effect, hides root and
 * passes the object to ThingUtil.returnThunderPlayer instead of calling base.dispose.
 */
using System.Collections;
using UnityEngine;
 
namespace AssemblyCSharp
{
    //电网
    public class ThunderPlayer : AnimalPlayer
    {
        public const string CID = "810010098";
        private Hashtable thunders;
        public ThunderPlayer()
        {
            stop();
            thunders = new Hashtable();
        }

        override public bool CanBeAttacked()
		{
			return false;
		}
		
		public void showRoot()
		{
            if (root == null)
                return;
			root.SetActive(true);
		}
		
		override public void dispose()
		{
		    clearThunder();           
            if (root != null)
            {
                root.SetActive(false);
            }
            ThingUtil.returnThunderPlayer(this);
		}
		
		public void addTarget(long objId)
		{
			if(thunders.ContainsKey(objId))return;
			ThunderEffect thunder=EffectManager.getInstance().createThunderEffect();
			thunder.start(data.roleId,objId);
			thunders.Add(objId,thunder);
		}

        public void addTarget(System.Collections.Generic.List<double> objId)
        {
            // A null list is ignored. Each double id is cast to long, so any fraction is dropped
            // before the duplicate check.
            if (objId == null)
                return;
            foreach (double obj in objId)
            {
                double temp = obj;
                addTarget((long)temp);
            }
        }
		
		public void removeTarget(long objId)
		{
			if(!thunders.ContainsKey(objId))return;
			ThunderEffect thunder=thunders[objId] as ThunderEffect;
			thunder.over();
			thunders.Remove(objId);
		}
		
		private void clearThunder()
		{
			foreach(ThunderEffect thunder in thunders.Values)
			{
				thunder.over();
			}
			thunders.Clear();
		}  
    }
}
