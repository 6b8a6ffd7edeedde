namespace AssemblyCSharp
{
	/// <summary>What follows an animal (a pet, a guardian, the player on a target): told when it moves or dies.</summary>
	public interface IFollower
	{
		void onTargetDead(AnimalPlayer leader);

		void onTargetMoved(AnimalPlayer animal);
	}
}
