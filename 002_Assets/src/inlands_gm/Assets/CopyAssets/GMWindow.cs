/*
 * Debug panel that sends GM text commands through sGMCommand notifications. Start caches all child
 * transforms by name, moves the window to z -550 and raises every child UIPanel's depth by 30 so
 * it draws over other UI. Level buttons pick a value from levels, and the add-exp button sends the
 * amount typed in InputExp.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class GMWindow : MonoBehaviour{
    private Dictionary<string, Transform> nameTs;
    /// <summary>
    /// Level buttons index this table by the number in their name.
    /// </summary>
    private int[] levels = new int[] {5,10,20,30,40,50,70,100};

    public void  Start() {
        nameTs = UIHelper.GetNameTs(transform);
        transform.localPosition = new Vector3(0, 0, -550);

        int depth = 30;
        UIPanel[] panels = this.gameObject.GetComponentsInChildren<UIPanel>();
        for (int i = 0; i < panels.Length; i++) {
            Debug.Log(panels[i].transform.name);

            panels[i].depth += depth;
        }

        InitUI();
    }

    private void InitUI() {
        // Throws KeyNotFoundException if no descendant is named BtnAddExp.
        UIEventListener.Get(nameTs["BtnAddExp"].gameObject).onClick = AddExp;
    }

    public void OnClick(GameObject go) {
        string goName = go.transform.name;
        if (goName == "BtnClose") {
            GameObject.Destroy(gameObject);
        }
    }

    public void AddExp(GameObject go) {
        string value = nameTs["InputExp"].GetComponent<UIInput>().value;
        uint exp = 10000;
        // TryParse leaves exp at 0 when it fails, so the fallback of 10000 is set again; empty,
        // negative or non-numeric input sends 10000.
        if (!uint.TryParse(value,out exp)) exp = 10000;

        AppFacade.getInstance().SendNotification("sGMCommand", "addExp 1 " + exp);//gm协议
    }

    public void SetLevel(GameObject go) {
        string goName = go.transform.name;
        // A button named BtnLv3 gives index 3 and level 30; a number outside 0–7 throws
        // IndexOutOfRangeException.
        int i = int.Parse(goName.Replace("BtnLv", ""));

        int n = levels[i];
        AppFacade.getInstance().SendNotification("sGMCommand", "addLevel 1 " + n);//gm协议
    }

    private void addHumanExp_response(msg.RetCode msg) {
        Debug.Log(msg.code);
    }

    public void OnDestroy() {

    }
}
