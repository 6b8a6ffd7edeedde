/*
 * Checks the blood-bar pool: a destroyed bar is deactivated and the next create hands it back, and
 * once the pool holds MAX_COUNT bars a further destroy is refused.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BloodBarPoolTests
	{
		[Fact]
		public void ABloodBarGoesBackToThePoolIsReusedAndIsDestroyedWhenThePoolIsFull()
		{
			GameObject scene = new GameObject("scene");
			ThingBlood blood = UICreate.createThingBlood(scene);
			Assert.True(UICreate.destroyByType<ThingBlood>(blood));
			Assert.False(blood.gameObject.activeSelf);
			Assert.Same(blood, UICreate.createThingBlood(scene));
			Assert.Null(PoolManager.getFromPool<ThingBlood>());

			List<ThingBlood> pooled = new List<ThingBlood>();
			for (int i = 0; i < PoolManager.MAX_COUNT; i++)
			{
				ThingBlood b = UICreate.create<ThingBlood>(scene);
				Assert.True(UICreate.destroyByType<ThingBlood>(b));
				pooled.Add(b);
			}
			Assert.False(UICreate.destroyByType<ThingBlood>(blood));
			// Takes the pooled bars back out of the shared pool so that later tests do not get
			// them.
			foreach (ThingBlood b in pooled) PoolManager.removeOne(b);
		}
	}
}
