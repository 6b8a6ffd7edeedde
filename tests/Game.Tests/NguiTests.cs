/*
 * Checks that DeliveryPanel, added to an empty GameObject, builds its own widgets when the engine
 * steps one frame. It should make a background sprite from the shared atlas with a time label and
 * a progress label inside it, their texts formatted from language entries.
 */
using AssemblyCSharp;
using UnityEngine;
using UnityEngineInternal;
using Xunit;

namespace Game.Tests
{
    public class NguiTests
    {
        // The shared atlas UICreate.createUISprite looks sprites up in, with the sprites these tests use.
        static UIAtlas atlas(params string[] sprites)
        {
            // The atlas is created once and then shared. Sprites are added only when missing, so
            // repeated calls add no duplicate entries.
            if (MyUISettings.atlas == null) MyUISettings.atlas = new GameObject("atlas").AddComponent<UIAtlas>();
            foreach (string name in sprites)
                if (MyUISettings.atlas.GetSprite(name) == null) MyUISettings.atlas.spriteList.Add(new UISpriteData { name = name, width = 50, height = 50 });
            return MyUISettings.atlas;
        }

        [Fact]
        public void DeliveryPanelBuildsItsBackgroundAndLabelsOnStart()
        {
            UIAtlas shared = atlas("Set_danxuanbg");
            // setData takes id=text lines whose {0} the panel fills. The expected texts below are
            // formatted from the same entries, so the asserts do not depend on the wording.
            LanUtil.setData("102425=剩余时间:{0}\n102426=进度:{0}");
            GameObject go = new GameObject("delivery");
            go.AddComponent<DeliveryPanel>();
            EngineLoop.Step(1 / 30f);                       // Start builds the widgets

            UISprite bg = go.GetComponentInChildren<UISprite>();
            Assert.Equal("BgSprite", bg.name);
            Assert.Equal("Set_danxuanbg", bg.spriteName);
            Assert.Same(shared, bg.atlas);
            Assert.Equal(240, bg.width);
            UILabel time = bg.transform.Find("TimeLabel").GetComponent<UILabel>();
            UILabel progress = bg.transform.Find("ProgressLabel").GetComponent<UILabel>();
            // A new panel shows a time of zero as 0:0 and a progress of 0.
            Assert.Equal(string.Format(LanUtil.getValue(102425), "0:0"), time.text);
            Assert.Equal(string.Format(LanUtil.getValue(102426), 0), progress.text);
            Assert.Equal(UIWidget.Pivot.Center, time.pivot);
            // The labels draw above the background because their depth is higher.
            Assert.True(progress.depth > bg.depth);
        }
    }
}
