/// <summary>The skeleton models' animation states (the animators' "action" values).</summary>
public class SkeletonAniUtil
{
	public enum SkeletonAnimationState
	{
		/// <summary>
		/// Zero is the enum's default value, so an unset state reads as STATE_IDLE.
		/// </summary>
		STATE_IDLE = 0,
	}
}
