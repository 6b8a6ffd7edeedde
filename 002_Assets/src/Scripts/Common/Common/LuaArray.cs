/*
 * Copies a Lua list object into a C# List by calling the table's own getSize function and then its
 * getItem function for each index from 1 to that size, keeping the first result of each call.
 */
using System.Collections.Generic;
using LuaInterface;
public class LuaArray
{
    private LuaTable lt;
    public LuaArray(LuaTable lt)
    {
        this.lt = lt;
    }

    public List<object> toListObject()
    {

        LuaFunction getSizeLF = lt["getSize"] as LuaFunction;
        int length = int.Parse(getSizeLF.Call(lt)[0].ToString());
        List<object> res = new List<object>();
        for (int i = 1; i <= length; i++)
        {
            res.Add((lt["getItem"] as LuaFunction).Call(lt, i)[0]);
        }
        return res;
    }
}
