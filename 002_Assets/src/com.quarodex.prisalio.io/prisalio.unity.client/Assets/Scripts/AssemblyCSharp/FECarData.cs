/// <summary>
/// Holds one process-wide long in a static field.
/// </summary>
internal class FECarData
{
    public static long FECar;
}
