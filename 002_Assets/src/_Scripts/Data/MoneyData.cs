/*
 * Holds a player's currency balances, which MoneyConfig reads through PlayerData.
 */
using UnityEngine;

public class MoneyData{
    public double gold = 0;
    public double bind_gold = 0;
    public double copper = 0;
    public long score = 0;
    public int exploit = 0;// 功勋
    public long reputation = 0;
}
