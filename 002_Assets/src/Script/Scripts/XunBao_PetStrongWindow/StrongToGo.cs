/*
 * Static helpers that open game functions by type name: ToGo hands the name to
 * FunctionManager.DoFunction with a null parameter, and RetrunFunctionType maps numeric entry
 * types to those names.
 */
using msg;
using AssemblyCSharp;


public class StrongToGo
{
    public static void ToGo(string type, ModuleParam paramLast = null, int tipNum = 1)
    {
        FunctionManager.GetInstance().DoFunction(type, null);
    }

    /// <summary>
    /// Values 1 to 15 map to names, with 2 and 5 both giving "Dabao". Any other value returns
    /// "NONE", the same marker StrongManager uses for unmapped types.
    /// </summary>
    public static string RetrunFunctionType(int entertype)
    {
        string temp = "NONE";
        switch (entertype)
        {
            case 1:
                temp = "Hook";
                break;
            case 2:
                temp = "Dabao";
                break;
            case 3:
                temp = "Mall";
                break;
            case 4:
                temp = "Exchange";
                break;
            case 5:
                temp = "Dabao";
                break;
            case 6:
                temp = "FayinTreasure";
                break;
            case 7:
                temp = "EquipTreasure";
                break;
            case 8:
                temp = "Supplicate";
                break;
            case 9:
                temp = "Shangjin";
                break;
            case 10:
                temp = "GuildTask";
                break;
            case 11:
                temp = "FaqiFuben";
                break;
            case 12:
                temp = "XilianFuben";
                break;
            case 13:
                temp = "JinengFuben";
                break;
            case 14:
                temp = "JingyanFuben";
                break;
            case 15:
                temp = "XuwuJingdi";
                break;
        }
        return temp;
    }
}
