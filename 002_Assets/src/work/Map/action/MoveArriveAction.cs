/*
 * Arrive action that moves a RolePlayer to a stored position through doMove, handing on the next
 * chained action.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    class MoveArriveAction:ArriveActionVo
    {
       
        public int posX;
		public int posY;
        public MoveArriveAction(int posX, int posY, ArriveActionVo next = null)
        {
            this.posX = posX;
            this.posY = posY;
            this.next = next;
        }
        public override void exce(RolePlayer actor)
        {
            actor.doMove(new Vector2(posX, posY), next);
        }
    
    }
}
