/*
 * An activity object in the scene that takes itself off the frame timer, does no box collider or
 * body-load work, and gives back its data as ActivityData.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class ActivityEffect : ThingPlayer
	{
		public ActivityEffect ()
		{
			FrameTimerManager.getInstance().remove(frameScript);
		}

        override protected void initBoxCollider()
        {
        }

        override public void loadBodyComplete(LoadParam param) {

        }

        virtual public void onClick()
        {

        }

        public ActivityData getData()
        {
            // Gives null when data is not an ActivityData, because 'as' does not throw.
            return data as ActivityData;
        }
    }


}
