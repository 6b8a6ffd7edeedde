/// <summary>
/// Fixed task tuning values: how many hand-ins count toward each lottery and the dungeon
/// double-experience threshold, plus task IDs in the prefix_number_number form that CompareTaskID
/// parses.
/// </summary>
public class TaskConst
{
    public const int LOTTERY_STEP_BOUNTY = 20; //赏金任务交付次数累积(只算1环)
    public const int LOTTERY_STEP_GUILD = 10; //帮派任务交付次数累积(只算1环)
    public const int LOTTERY_STEP_LOVE = 10; //情侣任务交付次数累积(只算1环)
    public const int DOUBLE_GETEXP = 10; //任务副本经验翻倍环数

    //玩家未进入副本时候接受任务 一阵骚操作
    public const string LOTTERY_TASK_BOUNTY = "p_0_100001";// 抽奖赏金任务
    public const string LOTTERY_TASK_GUILD = "f_0_100002"; // 抽奖帮派任务
    public const string LOTTERY_TASK_LOVE = "c_0_100003"; // 抽奖情侣任务
    public const string LOTTERY_TASK_ZHUANZHI = "b_899_3020"; // 转职任务
    public const string LOTTERY_TASK_ZHUANZHIN = "b_899_3030"; // 转职转生
}
