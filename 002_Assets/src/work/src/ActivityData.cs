/// <summary>
/// Scene data carrying an untyped activity payload, read back through ActivityEffect.getData.
/// </summary>
public class ActivityData : AssemblyCSharp.ThingData
{
    public object activityData;
}
