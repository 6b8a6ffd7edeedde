/*
 * Declares an internal class that has no members and no behaviour.
 */
namespace Assets.script.ty.modules.SkyStair.view
{
    internal class SkyStairMainPanel_
    {
    }
}
