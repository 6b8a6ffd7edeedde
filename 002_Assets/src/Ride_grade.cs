/// <summary>
/// 坐骑的品阶 (RankRide.grade; 名字是 LanUtil 161141 起)
/// </summary>
public enum Ride_grade
{
    common = 1,
    superiority,
    excellent,
    excepiton,
    rare,
    epic,
    splendid,
    lagend,
    myth,
    saint,
    phantom,
    ghost,
}
