using System.Collections.Generic;
using UnityEngine;
using UnityEngineInternal;
using Xunit;

namespace Game.Tests
{
    public class EngineTests
    {
        // PreLoadManager: Awake makes its table, Start begins loading, a coroutine waits for the WWW of the bundle
        // and hands each waiting caller the atlas of the (placeholder) prefab in it.
        [Fact]
        public void PreLoadManagerCoroutineHandsTheBundlesAtlasToEachCallerAfterTheWww()
        {
            var got = new List<UIAtlas>();
            PreLoadManager loader = PreLoadManager.GetInstance();
            // Two callers for one bundle: both are handed the atlas once its WWW is done.
            loader.Add("res/atlas_common.assetbundle", a => got.Add(a));
            loader.Add("res/atlas_common.assetbundle", a => got.Add(a));
            Assert.Empty(got);                                  // nothing loads before Start

            EngineLoop.Step(1 / 30f);                           // Start: the coroutine yields the WWW
            Assert.Equal("PreLoadManager", loader.gameObject.name);
            Assert.Empty(got);

            EngineLoop.Step(1 / 30f);                           // the WWW is done: both callers get the atlas
            Assert.Equal(2, got.Count);
            Assert.NotNull(got[0]);
            // Both callers get the same atlas object.
            Assert.Same(got[0], got[1]);
        }
    }
}
