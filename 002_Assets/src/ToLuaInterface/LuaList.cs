/*
 * Wraps one of three typed lists, chosen by a type code, so Lua can hold and index a List of int,
 * string or object through one class. The constructor either adopts the given list or creates an
 * empty one. Every later call switches on the same code to reach that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuaList
{
    public const int LIST_INT = 1;
    public const int LIST_STR = 2;
    public const int LIST_OBJ = 3;

    private List<int> list_1;
    private List<string> list_2;
    private List<object> list_3;

    private int _type;
    public LuaList(int type, object list = null)
    {
        _type = type;

        switch (_type)
        {
            case LIST_INT:
                // A passed list of another element type becomes null through as; size then reports
                // 0, and the other calls fail on it.
                list_1 = list == null ? new List<int>() : list as List<int>;
                break ;
            case LIST_STR:
                list_2 = list == null ? new List<string>() : list as List<string>;
                break;
            case LIST_OBJ:
                list_3 = list == null ? new List<object>() : list as List<object>;
                break;
        }
    }

    /// <summary>
    /// The add overloads do not check the type code; calling one that does not match it reaches a
    /// null list and throws.
    /// </summary>
    public void add(int val)
    {
        list_1.Add(val);
    }

    public void add(string val)
    {
        list_2.Add(val);
    }

    public void add(object val)
    {
        list_3.Add(val);
    }

    public void remove(int index)
    {
        switch (_type)
        {
            case LIST_INT:
                list_1.RemoveAt(index);
                break;
            case LIST_STR:
                list_2.RemoveAt(index);
                break;
            case LIST_OBJ:
                list_3.RemoveAt(index);
                break;
        }
    }

    public void clear()
    {
        switch (_type)
        {
            case LIST_INT:
                list_1.Clear();
                break;
            case LIST_STR:
                list_2.Clear();
                break;
            case LIST_OBJ:
                list_3.Clear();
                break;
        }
    }

    public int size
    {
        get
        {
            switch (_type)
            {
                case LIST_INT:
                    return list_1 == null ? 0 : list_1.Count;
                case LIST_STR:
                    return list_2 == null ? 0 : list_2.Count;
                case LIST_OBJ:
                    return list_3 == null ? 0 : list_3.Count;
            }
            // An unknown type code creates no list, so size gives 0, getList and getValue give
            // null, and remove and clear do nothing.
            return 0;
        }
    }

    public object getList()
    {
        switch (_type)
        {
            case LIST_INT:
                return list_1;
            case LIST_STR:
                return list_2;
            case LIST_OBJ:
                return list_3;
        }
        return null;
    }

    /// <summary>
    /// Lets Lua read elements with brackets, the same as getValue.
    /// </summary>
    public object this[int field]
    {
        get
        {
            return getValue(field);
        }
    }

    public object getValue(int index)
    {
        switch (_type)
        {
            case LIST_INT:
                // An index out of range throws from List.
                return list_1[index];
            case LIST_STR:
                return list_2[index];
            case LIST_OBJ:
                return list_3[index];
        }
        return null;
    }

}
