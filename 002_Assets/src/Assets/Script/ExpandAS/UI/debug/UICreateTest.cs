/*
 * Test MonoBehaviour that, on its first Update, builds a list control under the main UI object
 * with five identical string rows and a selection handler whose body is empty. Start first
 * initialises Style and releases the cursor lock. Each left mouse press casts a ray from the main
 * camera through the pointer and stores the first hit point in v0.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICreateTest : MonoBehaviour
{
    private float lastTime;
    private GameObject lineGO;
    private LineRenderer lineRenderer;
    private Vector3 v0;
    private Vector3 v1;
    private float t;
    private bool button = false;
    public float exsistTime = 2;
    private bool exsisted = false;
    private int lineLength = 2;
    void Start()
    {
        Style.init();
        Screen.lockCursor = false;
    }

    private string method(int c, string d) {
        return c + d;
    }

    private delegate string deleMethod(int a, string b);
    private string test(deleMethod m,string str){
        return m(1,"aaa")+str;
    }

    void Update()
    {
        // The button flag makes the list get built only once, on the first frame.
        if (!button) { 
            GameObject go = DataUtils.getMainUIGo;
            List list = UICreate.createList(go);
            list.setCell<ListCell>();
            List<System.Object> dp = new List<System.Object>();
            for (int i = 0; i < 5; i++) dp.Add("List Option ");
            list.setListData(dp);
            list.onSelectionChange = new List.OnSelectionChange(OnSelectionChange);
            button = true;
        }
        // t starts at 0, so this block runs once realtime passes 5 seconds; t is then pushed 10000
        // seconds ahead, which keeps the block from running again for that long.
        if (Time.realtimeSinceStartup - t > 5)
        {
            float a = (Time.realtimeSinceStartup - t) % 5;
            float elapsed = Time.realtimeSinceStartup - t;
            if (elapsed > 5) { 
                t = Time.realtimeSinceStartup + 10000;
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hitInfo;
            if (Physics.Raycast(ray, out hitInfo))
            {
                v0 = hitInfo.point;
            }
        }
    }

    void OnSelectionChange(int index, Component c)
    { 
        
    }

    void DoRender()
    {
        
    }
}
