/*
 * Attaches a guide effect above a scene object's name label. Init builds a holder under the label
 * of the object found by selectId and loads the effect bundle. LoadComplete instantiates the
 * effect under that holder, and Destroy removes the holder together with the effect.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class TeachEffect
{
    private GameObject targetObj;
    public long selectId = 0;
    public void Init()
    {
        ThingPlayer player = ThingUtil.getThingById(selectId);
        // If the object has not finished initialising, Init returns with no holder and no load
        // request. Destroy then has nothing to remove.
        if (!player.isInitComplete)
        {
            return;
        }
        // The holder sits at offset (7, -50) under the name label, so the effect follows the
        // label.
        targetObj = UICreate.createGameObject(player.self.transform.Find("root/root_zhixing/name/Label").gameObject, 7, -50, 0);

        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), LoadComplete, null, null);
    }

    private void LoadComplete(LoadParam loadParam)
    {
        GameObject prefab = (loadParam.assetbundle.Load("GUI_xinshou_zhiyin", typeof(GameObject))) as GameObject;
        prefab = UnityEngine.Object.Instantiate(prefab);
        prefab.transform.parent = targetObj.transform;
        prefab.transform.localPosition = Vector3.zero;
        prefab.transform.localScale = Vector3.one;
        prefab.transform.localEulerAngles = Vector3.zero;

        int length = prefab.transform.childCount;
        for (int i = 0; i < length; i++)
        {
            // Raises each direct child's material to render queue 4000, so the guide is drawn
            // after the usual geometry and transparent queues.
            prefab.transform.GetChild(i).renderer.material.renderQueue = 4000;
        }
    }

    public void Destroy()
    {
        if (targetObj != null)
        {
            GameObject.Destroy(targetObj.gameObject);
        }
    }

}
