/*
 * Tears down lists and dictionaries of UI objects and components. Most methods return at once on a
 * null collection and walk the entries in order. Each runs the type's own cleanup (dispose, Clean,
 * DestroySubviews, or iTween.Stop when asked) before Object.Destroy, and then clears the
 * collection, leaving the caller an empty container it can reuse. Some methods destroy only the
 * component and leave its GameObject in the scene, while others destroy the whole GameObject, so
 * check which behaviour a caller relies on before changing one.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 删除内存释放垃圾工具
/// </summary>
public class DestoryUtil
{

    /// <summary>
    /// 释放go  一个个释放
    /// </summary>
    public static void disposeGo(List<GameObject> goList, bool stopTween = false)
    {
        if (goList == null)
        {
            return;
        }
        GameObject go;
        for (int i = 0, num = goList.Count; i < num; i++)
        {
            go = goList[i];
            // iTween.Stop runs only when stopTween is true, and it runs while the object still
            // exists.
            if (stopTween)
            {
                iTween.Stop(go);
            }
            // Unity defers Object.Destroy to the end of the current frame, so these objects still
            // exist until then even though the list is cleared below.
            UnityEngine.Object.Destroy(go);
            go = null;
        }
        goList.Clear();
    }

    /// <summary>
    /// 释放元器件button
    /// </summary>
    public static void disposeCustomButton(List<CustomInlayButton> dataList)
    {
        if (dataList == null)
        {
            return;
        }
        CustomInlayButton inlay;
        for (int i = 0, num = dataList.Count; i < num; i++)
        {
            inlay = dataList[i];
            // dispose runs before Destroy so the component's own cleanup happens while it is still
            // alive. Only the component is destroyed, not its GameObject, and a null entry would
            // throw at dispose.
            inlay.dispose();
            UnityEngine.Object.Destroy(inlay);
            inlay = null;
        }
        dataList.Clear();
    }

    public static void disposeAIFuBenInlayButton(List<InlayButtonForAIFuBen> dataList)
    {
        if (dataList == null)
        {
            return;
        }
        InlayButtonForAIFuBen inlay;
        for (int i = 0, num = dataList.Count; i < num; i++)
        {
            inlay = dataList[i];
            // This follows the same order as disposeCustomButton: dispose first, then destroy only
            // the component.
            inlay.dispose();
            UnityEngine.Object.Destroy(inlay);
            inlay = null;
        }
        dataList.Clear();
    }

    /// <summary>
    /// 释放  UILabel
    /// </summary>
    /// <param name="dataList">模板得有UILabel</param>
    public static void disposeUILabel(List<UILabel> dataList)
    {
        if (dataList == null)
        {
            return;
        }
        UILabel template;
        for (int i = 0, num = dataList.Count; i < num; i++)
        {
            template = dataList[i];
            // Here the label's whole GameObject is destroyed, not just the UILabel component.
            Object.Destroy(template.gameObject);
            template = null;
        }
        dataList.Clear();
    }


    /// <summary>
    /// 释放  UILabel
    /// </summary>
    /// <param name="dataDict">模板得有UILabel</param>
    public static void disposeUILabel(Dictionary<string, UILabel> dataDict)
    {
        if (dataDict == null)
        {
            return;
        }

        // Keys are copied to a list and each value is fetched by key; the dictionary is emptied
        // only after the loop.
        List<string> list = new List<string>(dataDict.Keys);
        for (int i = 0, num = list.Count; i < num; i++)
        {
            UILabel template = dataDict[list[i]];
            Object.Destroy(template.gameObject);
            template = null;
        }
        dataDict.Clear();
    }

    public static void disposeUIAtlasSimpleBg(Dictionary<string, UIAtlasSimpleBg> dataDict)
    {
        if (dataDict == null)
        {
            return;
        }

        List<string> list = new List<string>(dataDict.Keys);
        for (int i = 0, num = list.Count; i < num; i++)
        {
            UIAtlasSimpleBg template = dataDict[list[i]];
            // Clean runs first, then only the component is destroyed, and the GameObject it sits
            // on stays in place.
            template.Clean();
            Object.Destroy(template);
            template = null;
        }
        dataDict.Clear();
    }

    public static void disposeUIAtlasSimpleBg(List<UIAtlasSimpleBg> dataList)
    {
        if (dataList == null)
        {
            return;
        }
        UIAtlasSimpleBg template;
        for (int i = 0, num = dataList.Count; i < num; i++)
        {
            template = dataList[i];
            template.Clean();
            Object.Destroy(template);
            template = null;
        }
        dataList.Clear();
    }



    public static void disposePackImage(List<PackImage> dataList)
    {
        if (dataList == null)
        {
            return;
        }
        PackImage template;
        for (int i = 0, num = dataList.Count; i < num; i++)
        {
            template = dataList[i];
            // This uses the same Clean-then-destroy-component order as disposeUIAtlasSimpleBg.
            template.Clean();
            Object.Destroy(template);
            template = null;
        }
        dataList.Clear();
    }

    public static void disposeEquipImage(List<EquipImage> dataList)
    {
        if (dataList == null)
        {
            return;
        }
        EquipImage template;
        for (int i = 0, num = dataList.Count; i < num; i++)
        {
            template = dataList[i];
            template.Clean();
            Object.Destroy(template);
            template = null;
        }
        dataList.Clear();
    }




    /// <summary>
    /// 灵兽技能
    /// </summary>
    public static void disposePetSkillCell(List<PetSkillCell> goList)
    {
        if (goList == null)
        {
            return;
        }
        PetSkillCell go;
        for (int i = 0, num = goList.Count; i < num; i++)
        {
            go = goList[i];
            go.dispose();
            UnityEngine.Object.Destroy(go);
            go = null;
        }
        goList.Clear();
    }

    public static void disposePetSkillCell2(List<PetSkillCell2> goList)
    {

    }

    public static void disposeUISprite(List<UISprite> goList)
    {
        if (goList == null)
        {
            return;
        }
        UISprite go;
        for (int i = 0, num = goList.Count; i < num; i++)
        {
            go = goList[i];
            // Destroys each sprite's GameObject, so every other component on that object goes with
            // it.
            Object.Destroy(go.gameObject);
            go = null;
        }
        goList.Clear();
    }

    /// <summary>
    /// 释放  锁住的 图片
    /// </summary>
    public static void disposeLockImage(List<LockImage> goList)
    {
        if (goList == null)
        {
            return;
        }
        LockImage go;
        for (int i = 0, num = goList.Count; i < num; i++)
        {
            go = goList[i];
            go.Clean();
            Object.Destroy(go);
            go = null;
        }
        goList.Clear();
    }

    public static void disposeButton(List<Button> goList)
    {
        if (goList == null)
        {
            return;
        }

        Button btn;

        for (int i = 0, num = goList.Count; i < num; i++)
        {
            btn = goList[i];
            // Only the Button component is removed, and its GameObject remains.
            Object.Destroy(btn);
            btn = null;
        }
        goList.Clear();
    }

    public static void disposeMonoBehaviour(List<MonoBehaviour> goList)
    {
        if (goList == null)
        {
            return;
        }

        MonoBehaviour mono;
        for (int i = 0, num = goList.Count; i < num; i++)
        {
            mono = goList[i];
            // Although it takes components, this destroys the GameObject of every entry.
            Object.Destroy(mono.gameObject);
            mono = null;
        }
        goList.Clear();
    }


	public static void disposeDragonBoatCellItem(List<DragonBoatCellItem> goList) {
		if (goList == null) {
			return;
		}
		DragonBoatCellItem go;
		for (int i = 0, num = goList.Count; i < num; i++) {
			go = goList[i];
			// Each item gets only its own dispose here, with no Object.Destroy call, before the
			// list is cleared.
			go.dispose();

			go = null;
		}
		goList.Clear ();
    }

    public static void DestroyFECarMapIcon(Dictionary<string, FECarMapIcon> dataDict)
    {
        if (dataDict == null)
        {
            return;
        }

        List<string> list = new List<string>(dataDict.Keys);
        for (int i = 0, num = list.Count; i < num; i++)
        {
            FECarMapIcon template = dataDict[list[i]];
            // DestroySubviews runs first, and then the icon's whole GameObject is destroyed.
            template.DestroySubviews();
            Object.Destroy(template.gameObject);
            template = null;
        }
        dataDict.Clear();
    }
}
