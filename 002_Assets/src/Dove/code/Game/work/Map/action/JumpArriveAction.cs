/*
 * Arrive action that, when executed on a RolePlayer, makes it jump to a stored position with
 * stored jump settings, passing the next action on.
 */
namespace AssemblyCSharp
{
    class JumpArriveAction:ArriveActionVo
    {

        public int posX;
        public int posY;
        public int index;
        /// <summary>
        /// These initial values are always replaced, since the constructor requires action,
        /// jumpSpeed and jumpAcc.
        /// </summary>
        public int action = -1;
        public float scale;
        public int jumpSpeed = 400;
        public int jumpAcc = 1100;
        public jumptype Jumptype;
        public float process;
        public float rolescale;
        public bool toServer = true;
        public string jumpEffect;

        /// <summary>
        /// scale and rolescale default to 0, jumpEffect to an empty string, and toServer to true.
        /// </summary>
        public JumpArriveAction(int posX, int posY ,int index, int action, int jumpSpeed, int jumpAcc, jumptype Jumptype, float process, ArriveActionVo next = null, bool toServer = true,float scale = 0f ,float rolescale = 0f, string jumpEffect = "")
        {
            this.posX = posX;
            this.posY = posY;
            this.index = index;
            this.next = next;
            this.toServer = toServer;
            this.action = action;
            this.scale = scale;
            this.jumpSpeed = jumpSpeed;
            this.jumpAcc = jumpAcc;
            this.Jumptype = Jumptype;
            this.process = process;
            this.rolescale = rolescale;
            this.jumpEffect = jumpEffect;
        }
        public override void exce(RolePlayer actor)
        {
            // Passing next lets the chain of arrive actions continue after the jump.
            actor.roleJumpTo(posX, posY, index, action, next, toServer, jumpSpeed, jumpAcc, Jumptype, process, scale, rolescale, jumpEffect);
        }
    }




}
