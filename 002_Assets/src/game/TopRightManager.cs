/*
 * Keeps one lazily created list of active top-right activity ids. Each add, bulk replace or
 * removal sends "toprightUpdateIcon" so that listeners can redraw. It can also find icon objects
 * by name under the scene's TopRightPanel.
 */
using System.Collections.Generic;
using UnityEngine;

public class TopRightManager
{
    private static TopRightManager instance;
    private List<int> activityList;

    public TopRightManager()
    {
        activityList = new List<int>();
    }

    public static TopRightManager GetInstance()
    {
        {
            if (instance == null)
            {
                instance = new TopRightManager();
            }
        };
        return instance;
    }

    public void RemoveActvity(int id)
    {
        // Find returns the matching value itself, so Remove drops the first entry equal to that
        // value.
        int index = activityList.Find(v => v == id);
        activityList.Remove(index);
        AppFacade.getInstance().SendNotification("toprightUpdateIcon");
    }
    public bool IsExist(int id)
    {

        return activityList.Exists(v => v == id);

    }

    internal void AddActvitys(List<int> activityList)
    {
        // Stores the caller's list reference, so later changes to that list by the caller also
        // change this manager's state.
        this.activityList = activityList;

        AppFacade.getInstance().SendNotification("toprightUpdateIcon");
    }

    internal void AddActvity(int id)
    {
        // Duplicate ids are ignored and send no notification.
        if (IsExist(id)) return;

        this.activityList.Add(id);
        AppFacade.getInstance().SendNotification("toprightUpdateIcon");
    }
    public GameObject GetIcon(string name)
    {
        GameObject obj = GameObject.Find("TopRightPanel");
        if (obj == null) return null;
        // Searches the named transforms below the TopRightPanel object; null is returned when that
        // object or name is missing.
        Dictionary<string, Transform> dic = UIHelper.GetNameTs(obj.transform);
        Transform value = null;

        if (dic.TryGetValue(name, out value))
        {

            return value.gameObject;
        }
        return null;
    }
    public Vector3 GetIconPos(string name)
    {
        GameObject o = GetIcon(name);
        if (o != null) return o.transform.position;
        // Returns the world position, or Vector3.zero when the icon cannot be found.
        return Vector3.zero;
    }
}
