/*
 * Swaps UI sprites between an atlas and a gray copy of it. ToGray clones the first sprite's atlas
 * once per base name. It gives the clone a copied material that uses the shader found by the name
 * "ty/Transparent Gray", caches the pair in atlasMap, and points every sprite at the copy. ToColor
 * looks the pair up again and puts the original back, so it only has an effect after ToGray has
 * built the pair.
 */
using UnityEngine;
using System.Collections.Generic;

public class ColorChangeUtil : MonoBehaviour {

    /// <summary>
    /// The key is the atlas name with trailing '@' removed, and the value is {original, gray copy};
    /// the shown code only adds entries.
    /// </summary>
    private static Dictionary<string, UIAtlas[]> atlasMap = new Dictionary<string, UIAtlas[]>();
    private static Dictionary<string, UIAtlas[]> atlasOtherMap = new Dictionary<string, UIAtlas[]>();

    //------------------------------------------------
    // 图片本是带颜色的， 该改变图片为灰色。  只支持sprite类型的图标
    //------------------------------------------------
    public static void ToGray(UISprite[] sprites) {
        if (sprites == null || sprites.Length == 0) return;

        // Only the first sprite's atlas is examined, so all sprites in the array are expected to
        // share it.
        UIAtlas myAtlas = sprites[0].atlas;
        // Trimming '@' makes an atlas and its gray copy share one key: a sprite already on
        // "Icons@" maps back to "Icons", so a repeated ToGray reuses the cached pair instead of
        // cloning again.
        string name = myAtlas.name.TrimEnd(new char[] { '@' });

        UIAtlas gatlas = null;
        UIAtlas[] cacheatlas = null;
        Material material;
        if (!atlasMap.TryGetValue(name, out cacheatlas)) {
            gatlas = Object.Instantiate(myAtlas);
            gatlas.name = string.Format("{0}@", name);
            material = Object.Instantiate(gatlas.spriteMaterial);
            material.shader = Shader.Find("ty/Transparent Gray");
            gatlas.spriteMaterial = material;
            cacheatlas = new UIAtlas[2] { myAtlas, gatlas };
            atlasMap[name] = cacheatlas;
        }

        gatlas = cacheatlas[1];
        UISprite sp = null;
        int num = sprites.Length;
        for (int i = 0; i < num; i++) {
            sp = sprites[i];
            sp.atlas = gatlas;
        }
    }

    //-----------------------------------------------------
    // 图片本是灰色的， 该改变图片为拥有颜色。  只支持sprite类型的图标
    //-----------------------------------------------------
    public static void ToColor(UISprite[] sprites) {
        if (sprites == null || sprites.Length == 0) return;

        UIAtlas myAtlas = sprites[0].atlas;
        string name = myAtlas.name.TrimEnd(new char[] { '@' });
        UIAtlas[] cacheatlases = null;
        // With no cached pair, ToGray never ran for this atlas, so the sprites keep whatever atlas
        // they have.
        if (!atlasMap.TryGetValue(name, out cacheatlases)) {
            return;
        }
        myAtlas = cacheatlases[0];
        UIAtlas gatlas = cacheatlases[1];

        UISprite sp = null;
        int num = sprites.Length;
        for (int i = 0; i < num; i++) {
            sp = sprites[i];
            sp.atlas = myAtlas;
        }
    }

   
}
