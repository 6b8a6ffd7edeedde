/// <summary>
/// Plain data record of four integer mount values.
/// </summary>
public class MountInfoVO
{
	public int mount_grade;
	public int mount_prop;
	public int mount_shape;
	public int item_money;
}
