/*
 * Dresses a player model loaded from Resources. initPlayer replaces any previous player instance
 * and calls setModel, which walks currConfigtion: it attaches hand items to named hand bones,
 * swaps the body material for a skin, and for an armor rebuilds the body's skinned mesh from the
 * armor prefab. All state is static, so there is one player at a time. tempBone, tempEquip and MA1
 * are scratch values reused across calls. combineModel calls getBoneData itself, which refills
 * subBones before the meshes are combined.
 */
using UnityEngine;
using System.Collections.Generic;

////////////////////////////////////////////////////
//换装类
////////////////////////////////////////////////////
public class ChangeEquip : MonoBehaviour
{
    public const string LEFTHAND = "leftHand";
    public const string RIGHT_HAND = "rightHand";
    public const string SKIN = "skin";
    public const string CLOTH = "cloth";
    static GameObject player;

    //骨骼数据
    static Dictionary<SkinnedMeshRenderer, List<string>> subBones = new Dictionary<SkinnedMeshRenderer, List<string>>();

    /// <summary>
    /// Parallel to currConfigtion: index 0 is the left hand, 1 the right hand, 2 the skin and 3 the
    /// cloth, and setModel relies on this order.
    /// </summary>
    static string[] partConst = { LEFTHAND, RIGHT_HAND, SKIN, CLOTH };	//装备部位
    //----------资源列表--------------
    public static string[] lefthandModelArr = { "", "prefab_shield", "shield" };
    public static int lefthandIndex = 0;	//引用序号

    /// <summary>
    /// An empty string means nothing is equipped in that slot, and loadModel returns at once for
    /// it.
    /// </summary>
    public static string[] righthandModelArr = { "", "prefab_sword", "prefab_sword2", "sword" };
    public static int righthandIndex = 0;

    public static string[] skinModelArr = { "baseMaleBlack", "baseMaleWhite" };	//肤色
    public static int skinIndex = 0;

    public static string[] clothModelArr = { "", "adventurerArmor" };
    public static int clothIndex = 0;
    /// <summary>
    /// Built once from the four index fields when the class initializes; changing an index later
    /// does not update this array unless it is reassigned.
    /// </summary>
    public static string[] currConfigtion = { lefthandModelArr[lefthandIndex], righthandModelArr[righthandIndex], skinModelArr[skinIndex],
		clothModelArr[clothIndex]};		//当前装备模型列表

    static GameObject tempBone;
    static GameObject tempEquip;
    static Material MA1;

    //初始化
    public static GameObject initPlayer()
    {
        if (player != null) Destroy(player);
        // Skin and armor changes later look up a child named baseMale under this instance and use
        // its SkinnedMeshRenderer.
        player = Instantiate(Resources.Load("baseMalePrefab")) as GameObject;
        setModel();	//加载模型
        //这里 如果加载盔甲模型，会生成盔甲骨骼绑定数据
        return player;
    }

    //设置角色模型
    static void setModel()
    {
        // Entries 0 to 2 go through loadModel with the matching part name. The last entry only
        // decides whether combineModel runs, and combineModel itself reads
        // clothModelArr[clothIndex].
        for (int i = 0; i < currConfigtion.Length; i++)
        {
            if (currConfigtion[i] != "")
            {
                //挂载模型
                if (i < currConfigtion.Length - 1)
                    loadModel(currConfigtion[i], partConst[i]);
                else
                {
                    combineModel();//如果需要盔甲模型
                }
            }
        }
    }

    //挂载模型
    public static void loadModel(string modelID, string part)
    {
        if (modelID == "" || modelID == null) return;

        if (part != SKIN)	//装备
        {
            switch (part)
            {
                case LEFTHAND:
                    // GameObject.Find searches the whole scene by name, so if several objects
                    // carry this bone name, the first one found is used.
                    tempBone = GameObject.Find("Bip01 L Hand");
                    break;
                case RIGHT_HAND:
                    tempBone = GameObject.Find("Bip01 R Hand");
                    break;
            }
            if (tempBone != null)
            {
                string url_ = modelID;
                tempEquip = Instantiate(Resources.Load(url_)) as GameObject;
                // Naming the instance after its part lets removeModel find it again by that name.
                tempEquip.name = part;
                tempEquip.transform.parent = tempBone.transform;
                tempEquip.transform.position = tempBone.transform.position;
            }
        }
        else	//更换肤色
        {
            // With an armor selected the skin material is not set, because combineModel assigns
            // the baseMale renderer's materials from the armor renderers.
            if (clothModelArr[clothIndex] != "") return;
            MA1 = (Material)Resources.Load(modelID);
            if (MA1)
                player.transform.Find("baseMale").GetComponent<SkinnedMeshRenderer>().renderer.sharedMaterial = MA1;
        }
    }

    //删除模型
    public static void removeModel(string part)
    {
        // Only the first scene object with this name is destroyed, so a second item with the same
        // part name stays.
        tempEquip = GameObject.Find(part);
        if (tempEquip)
            Destroy(tempEquip);
    }

    //////////////////////////////////////////去冗余操作 ///////////////////

    //获取装备的骨骼绑定数据- 装备配置 需要存储骨骼绑定相关数据
    static void getBoneData()
    {
        // Rebuilt on every call from the selected armor prefab asset, not from an instance. Bone
        // names keep each renderer's bones order, and inactive children are included because of
        // the true argument.
        subBones = new Dictionary<SkinnedMeshRenderer, List<string>>();
        tempBone = Resources.Load(clothModelArr[clothIndex]) as GameObject;

        SkinnedMeshRenderer skin;
        SkinnedMeshRenderer[] renderList = tempBone.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        int len = renderList.Length;
        for (int i = 0; i < len; i++)
        {
            skin = renderList[i];
            List<string> boneList = new List<string>();
            //装备部位包含的各个骨骼名称
            foreach (Transform bone in skin.bones)
            {
                boneList.Add(bone.name);
            }
            subBones.Add(skin, boneList);
        }
    }

    /// <summary>
    /// 动态添加一套装备： 暂时只做了[胸甲]
    /// </summary>
    public static void combineModel()
    {
        //并没有去除冗余骨骼
        getBoneData();	//获得骨骼列表数据  ------》需要一套固定的数据
        List<CombineInstance> combineInstances = new List<CombineInstance>();
        List<Material> materials = new List<Material>();
        List<Transform> bones = new List<Transform>();

        //筛选所有角色骨骼列表  -----》匹配--》最终列表
        Transform[] allBones = player.GetComponentsInChildren<Transform>();
        int index = 0;
        int length = allBones.Length;
        Transform bone;
        // For each armor renderer, the code appends one CombineInstance per submesh, the
        // renderer's materials, and its bones resolved by name on the player, all in the same
        // renderer order.
        foreach (SkinnedMeshRenderer skin in subBones.Keys)
        {
            SkinnedMeshRenderer smr = GetSkinnedMeshRenderer(skin);

            for (int subMeshIndex = 0; subMeshIndex < smr.sharedMesh.subMeshCount; subMeshIndex++)
            {
                CombineInstance combineInstance = new CombineInstance();
                combineInstance.mesh = smr.sharedMesh;
                combineInstance.subMeshIndex = subMeshIndex;
                combineInstances.Add(combineInstance);
            }

            materials.AddRange(smr.materials);

            foreach (string boneName in subBones[skin])
            {
                index = 0;
                // Takes the first player transform with a matching name in GetComponentsInChildren
                // order; a name with no match adds nothing to bones.
                for (; index < length; index++)//从mesh中找到相关骨骼名称
                {
                    bone = allBones[index];
                    if (bone.name != boneName)
                    {
                        continue;
                    }
                    bones.Add(bone);
                    break;
                }
            }
        }
        // The body renderer's mesh is replaced by the combined armor meshes only, since the body's
        // own mesh is never added to combineInstances. If baseMale has no renderer, one is added
        // to the player root instead.
        SkinnedMeshRenderer r = player.transform.Find("baseMale").GetComponent<SkinnedMeshRenderer>();
        if (r == null) r = (SkinnedMeshRenderer)player.AddComponent(typeof(SkinnedMeshRenderer));
        r.sharedMesh = new Mesh();
        // mergeSubMeshes true merges all instances into one submesh; useMatrices false ignores
        // instance transforms, which are left unset here.
        r.sharedMesh.CombineMeshes(combineInstances.ToArray(), true, false);
        r.bones = bones.ToArray();
        r.materials = materials.ToArray();
    }

    static SkinnedMeshRenderer GetSkinnedMeshRenderer(SkinnedMeshRenderer element)
    {   //应该将衣装材质独立
        // Every armor renderer gets the material loaded as adventurerArmorMA, whichever cloth is
        // selected; the same renderer is returned.
        MA1 = (Material)Resources.Load("adventurerArmorMA");
        element.renderer.material = MA1;
        return element;
    }
}
