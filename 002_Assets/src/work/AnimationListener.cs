/*
 * Forwards events raised on this GameObject to the attached AnimalPlayer, checking for a missing
 * player before each call and, where needed, casting it to RolePlayer or UserPlayer first. The
 * methods are private and take no arguments, so they are reached by name through Unity messaging
 * such as animation events. OnEnable is the Unity callback.
 */
using UnityEngine;
namespace AssemblyCSharp
{
	public class AnimationListener : MonoBehaviour
	{
		public AnimalPlayer player;

		public VoidCallback onExitAnimation;

		private void OnAttack ()
		{
			if (player != null)
				player.OnAttack ();
		}

		private void OnIntoAnimation ()
		{
			if (player != null)
				player.OnIntoAnimation ();
		}

		private void OnExitAnimation ()
		{
			// The player is told only when it also has data, but the onExitAnimation delegate
			// fires even with no player assigned.
			if (player != null && player.data != null) {
				player.OnExitAnimation ();
			}
			if (onExitAnimation != null) {
				onExitAnimation ();
			}
		}

		private void OnSpecialEventCall ()
		{
			if (player != null)
				player.OnSpecialEventCall ();
		}

		private void OnCompleteRushing ()
		{
			if (player != null)
				player.OnCompleteRushing ();
		}

		private void OnCompleteInstant ()
		{
			if (player != null && player is RolePlayer) {
				(player as RolePlayer).OnCompleteInstant ();
			}
		}

		/// <summary>
		/// Puts the player back into the stand action state, but only once it has an animation
		/// control.
		/// </summary>
		private void RushToWait ()
		{
			if (player != null && player.animationControl != null)
				player.actionState = GlobalAnimation.Stand;
		}

		private void roleRushCallBack ()
		{
			if (player != null && player is RolePlayer) {
				(player as RolePlayer).roleRushCallBack ();
			}
		}

		/// <summary>
		/// Runs every time the component is enabled. The `is` test is false for a null player, so
		/// no separate null check is needed.
		/// </summary>
		private void OnEnable ()
		{
			if (player is UserPlayer) 
			{
				(player as UserPlayer).SetWeaponIfOnMount();
			}
		}

		private void Douping ()
		{
			if (player != null && player is RolePlayer) {
					// Hands the RolePlayer's current attacking value to the FightPlay singleton.
					FightPlay.getInstance().playOtherAttacked((player as RolePlayer).anData.attacking);
			}
		}

	}
}
