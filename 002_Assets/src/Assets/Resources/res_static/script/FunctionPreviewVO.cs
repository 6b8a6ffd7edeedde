/*
 * Plain data for one function preview entry: level range, open settings, resource and model names,
 * description, and model position, scale and rotation.
 */
using UnityEngine;

public class FunctionPreviewVO
{
    public string name;
    public int levelMin;
    public int levelMax;
    public string functionOpen;
    public int resType;
    public string resName;
    public string modelFolder;
    public string modelName;
    public string open;
    public string desc;
    public Vector3 modelPos;
    public Vector3 modelScale;
    public Vector3 modelRote;
    public int openType;
    public int openCondition;
    public int openLevel;
}
