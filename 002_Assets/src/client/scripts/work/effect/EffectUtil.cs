/*
 * Static helpers that act on effect hierarchies: swapping shaders out and back in through a
 * caller-owned dictionary, setting or offsetting render queues on descendants, changing animation
 * and particle speed, and clipping particle, trail and mesh materials to the rectangle of their
 * enclosing NGUI panel. The render queue setters start at the children of the given Transform and
 * recurse, so the root's own renderer is left as it is. CalcClip and the SetClip overloads form
 * one path: the panel's world corners become the _Area vector of an area-clip shader.
 */
using System.Collections.Generic;

using UnityEngine;


public class EffectUtil
{

    public static void resetShader(Transform t, bool log = false, bool resetSelf = true)
    {
    }
	public static void setShader(Transform t,Dictionary<int,Shader> shaderDic,Shader shader, int start=0,ShaderCallback callBack=null)
    {
        if (t == null)
            return;
        // Keys are start*10 plus the material index, and child i recurses with start key+i+1: the
        // root (start 0) uses keys 0,1..., its child 0 uses 10..., child 1 uses 20..., and child
        // 0's child 0 uses 110.... A restore call must pass the same start to hit the same keys.
        int key = start * 10;
        // A Transform that has a ParticleSystem keeps its own materials, but its children are
        // still visited below.
        if (t.GetComponent<ParticleSystem>() == null)
        {
            if (t.GetComponent<Renderer>() != null && t.GetComponent<Renderer>().material != null)
            {
                Shader tshader;
                for (int j = 0; j < t.GetComponent<Renderer>().materials.Length;j++ )
                {
                    int index = key + j;
                    if (shader != null)
                    {
                        tshader = t.GetComponent<Renderer>().materials[j].shader;
                        string shaderName = tshader.name.ToLower();
                        // Materials already on a particle shader, matched case-insensitively, are
                        // neither replaced nor recorded.
                        if (shaderName.IndexOf("particle") != -1)
                            continue;

                        // The original is stored on first sight, and later replaced only by a
                        // shader other than the replacement, so a repeated swap does not overwrite
                        // the saved original with the replacement itself.
                        if (!shaderDic.ContainsKey(index) || (shaderDic[index] != tshader && tshader != shader))
                        {
                            shaderDic[index] = tshader;
                        }
                        t.GetComponent<Renderer>().materials[j].shader = shader;
                        if (callBack != null)
                        {
                            callBack(t.GetComponent<Renderer>().materials[j]);
                        }
                    }
                    else
                    {
                        // A null shader means restore: each material whose key was recorded gets
                        // its saved shader back; entries stay in the dictionary.
                        if (shaderDic.ContainsKey(index))
                        {
                            tshader = shaderDic[index];
                            t.GetComponent<Renderer>().materials[j].shader = tshader;
                            if (callBack != null)
                            {
                                callBack(t.GetComponent<Renderer>().materials[j]);
                            }
                        }
                    }

                }
                
                
            }
        }
        
        for (int i = 0; i < t.childCount; i++)
        {
            Transform childT = t.GetChild(i);
            setShader(childT, shaderDic, shader, key+i+1,callBack);
        }
    }
    
    public static void PlayEffect(string url, float x = 0, float y = 0, float z = 0)
    {

        // Attached to the main panel; once created, every descendant's first material is queued at
        // 3800 and the object is destroyed five seconds later.
        UICreate.createEffect(DataUtils.getMainPanelGo, url, x, y, z, delegate(GameObject go) 
        {
            resetRendererQueue(go.transform);   
            Object.Destroy(go, 5);

        }, true);
    }
    // 重置层级  
    private static UIEventListener.VoidDelegate acs;
    /// <summary>
    /// Only the first material of each descendant is changed; SetRenderQueue below covers all
    /// materials.
    /// </summary>
    public static void resetRendererQueue(Transform t)
    {
        if (t == null)
            return;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform childT = t.GetChild(i);
            if (childT.GetComponent<Renderer>() != null && childT.GetComponent<Renderer>().material != null)
            {
                childT.GetComponent<Renderer>().material.renderQueue = 3800;
            }
            resetRendererQueue(childT);
        }
    }
    public static void SetRenderQueue(Transform t, int queue)
    {
        if (t == null)
            return;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform childT = t.GetChild(i);
            if (childT.GetComponent<Renderer>() != null && childT.GetComponent<Renderer>().material != null)
            {
                for (int j = 0; j < childT.GetComponent<Renderer>().materials.Length; j++)
                {
                    childT.GetComponent<Renderer>().materials[j].renderQueue = queue;
                }
            }
            SetRenderQueue(childT, queue);
        }
    }

    public static void SetRenderQueue_Test(Transform t, int queue)
    {
        if (t == null)
            return;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform childT = t.GetChild(i);
            if (childT.GetComponent<Renderer>() != null && childT.GetComponent<Renderer>().material != null)
            {
                for (int j = 0; j < childT.GetComponent<Renderer>().materials.Length; j++)
                {

                    childT.GetComponent<Renderer>().materials[j].renderQueue = queue;
                }
            }
            SetRenderQueue(childT, queue);
        }
        // Called once after the whole subtree has been set, deeper levels going through
        // SetRenderQueue.
        Popup.SetMaxRenderQ(queue);
    }
    
    /// <summary>
    /// Same traversal and effect as SetRenderQueue.
    /// </summary>
    public static void SetRenderQueue_HellPanel(Transform t, int queue)
    {
        if (t == null)
            return;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform childT = t.GetChild(i);
            if (childT.GetComponent<Renderer>() != null && childT.GetComponent<Renderer>().material != null)
            {
                for (int j = 0; j < childT.GetComponent<Renderer>().materials.Length; j++)
                {

                    childT.GetComponent<Renderer>().materials[j].renderQueue = queue;
                }
            }
            SetRenderQueue_HellPanel(childT, queue);
        }
    }
    public static void SetRenderQueueAdd(Transform t, int addQueue)
    {
        if (t == null)
            return;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform childT = t.GetChild(i);
            if (childT.GetComponent<Renderer>() != null && childT.GetComponent<Renderer>().material != null)
            {
                for (int j = 0; j < childT.GetComponent<Renderer>().materials.Length; j++)
                {
                    // Relative: a material at 3000 with addQueue 10 ends at 3010, and each further
                    // call adds again.
                    childT.GetComponent<Renderer>().materials[j].renderQueue = childT.GetComponent<Renderer>().materials[j].renderQueue + addQueue;
                }
            }
            SetRenderQueueAdd(childT, addQueue);
        }
    }
    public static void SetPlaySpeed(Transform t, float speed)
    {
        // GetComponentsInChildren includes t itself and, by default, only active objects, so
        // inactive animators and particle systems keep their speed.
        Animator[] anims = t.GetComponentsInChildren<Animator>();
        foreach (Animator anim in anims)
        {
            anim.speed = speed;
        }
        ParticleSystem[] particleSystems = t.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem ps in particleSystems)
        {
            ps.playbackSpeed = speed;
        }
    }
    /// <param name="go">
    /// A <see cref="GameObject"/>
    /// </param>
    /// <returns>
    /// A <see cref="Vector4"/>
    /// </returns>
    public static Vector4 CalcClip(GameObject go)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(go);
        if (panel == null)
            return Vector4.zero;
        // The panel's world z is zeroed while its corners are read, then restored, so the bounds
        // lie on z 0.
        Vector3 storePos = panel.transform.position;
        panel.transform.position = new Vector3(storePos.x, storePos.y, 0.0f);
        // NGUI's worldCorners order makes index 0 the bottom-left and index 2 the top-right
        // corner.
        Vector3 boundMin = panel.worldCorners[0];
        Vector3 boundMax = panel.worldCorners[2];
        panel.transform.position = storePos;

        float px = DataUtils.getMainUIGo.transform.localPosition.x;
        // Only when the main UI sits at local x exactly 1500 are the corners shifted by its world
        // origin, making them relative to it.
        if (px == 1500)
        {
            Vector3 wp = DataUtils.getMainUIGo.transform.TransformPoint(0, 0, 0);
            boundMin -= wp;
            boundMax -= wp;
        }
        // Packed as (minX, minY, maxX, maxY); a zero vector also means no panel was found.
        Vector4 area = new Vector4(boundMin.x, boundMin.y, boundMax.x, boundMax.y);
        return area;
    }
    public static void SetClip(GameObject go)
    {
        Vector4 area = CalcClip(go);
        // A zero area is taken as no panel and leaves the shaders untouched.
        if (area == Vector4.zero)
            return;

        SetClip(go, area);
    }
    public static void SetClip(GameObject go, Vector4 clipArea)
    {

        Transform t;
        // Every material on particle, trail and mesh renderers under go, go included, is switched
        // to this area-clip shader and given clipArea as _Area.
        Shader shader = Shader.Find("Custom/Bleach/Particles Additive Area Clip");

        ParticleSystem[] parts = go.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < parts.Length; i++)
        {
            t = parts[i].transform;
            if (t.GetComponent<Renderer>() != null && t.GetComponent<Renderer>().material != null)
            {
                for (int j = 0; j < t.GetComponent<Renderer>().materials.Length; j++)
                {
                    t.GetComponent<Renderer>().materials[j].shader = shader;
                    t.GetComponent<Renderer>().materials[j].SetVector("_Area", clipArea);
                }
            }
        }
        TrailRenderer[] trails = go.GetComponentsInChildren<TrailRenderer>();




        for (int i = 0; i < trails.Length; i++)
        {
            t = trails[i].transform;
            if (t.GetComponent<Renderer>() != null && t.GetComponent<Renderer>().material != null)
            {
                for (int j = 0; j < t.GetComponent<Renderer>().materials.Length; j++)
                {
                    t.GetComponent<Renderer>().materials[j].shader = shader;
                    t.GetComponent<Renderer>().materials[j].SetVector("_Area", clipArea);
                }
            }

        }


        MeshRenderer[] meshRenders = go.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < meshRenders.Length; i++)
        {
            t = meshRenders[i].transform;
            if (t.GetComponent<Renderer>() != null && t.GetComponent<Renderer>().material != null)
            {
                for (int j = 0; j < t.GetComponent<Renderer>().materials.Length; j++)
                {
                    t.GetComponent<Renderer>().materials[j].shader = shader;
                    // Mesh materials also get an opaque white _TintColor.
                    t.GetComponent<Renderer>().materials[j].SetVector("_TintColor", new Color(1, 1, 1, 1));
                    t.GetComponent<Renderer>().materials[j].SetVector("_Area", clipArea);
                }
            }
        }
    }

    public static void PlayCostLableEffect(GameObject go)
    {
        // Reuses an existing CostLabelEffect so repeated calls don't stack components.
        CostLabelEffect script = go.GetComponent<CostLabelEffect>();
        if (script == null)
            script = go.AddComponent<CostLabelEffect>();
        script.Play();
    }
}
