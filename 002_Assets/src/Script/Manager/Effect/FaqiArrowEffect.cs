/*
 * Adds only pooling to BaseEffect: after the base disposal, it hands itself back to
 * EffectManager's faqi arrow pool.
 */
namespace AssemblyCSharp
{
	/// <summary>
	/// 法器的飞行特效; 用完回到 EffectManager 的池
	/// </summary>
	public class FaqiArrowEffect : BaseEffect
	{
		public FaqiArrowEffect(string eId) : base(eId)
		{
		}

		public override void disposeObject()
		{
			base.disposeObject();
			EffectManager.getInstance().returnFaqiArrowEffect(this);
		}
	}
}
