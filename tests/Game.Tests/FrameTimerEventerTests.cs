using AssemblyCSharp;
using Xunit;

namespace Game.Tests
{
    public class FrameTimerEventerTests
    {
        // AnimalPlayer times its hit effects and fight texts with FrameTimerManager.getEventer(...).add(frames, 1, callback, params):
        // the manager's frame tick must reach the eventers too.
        [Fact]
        public void EventerCallbackFiresWithItsParamsAfterItsFrames()
        {
            object[] got = null;
            // Fires once, after 2 frames, with the params it was given.
            FrameTimerManager.getEventer("leftover").add(2, 1, p => got = p, new object[] { 1, 50 });
            FrameTimerManager.frameHandle();
            // One tick is not yet the 2 frames.
            Assert.Null(got);
            FrameTimerManager.frameHandle();
            Assert.Equal(new object[] { 1, 50 }, got);
        }
    }
}
