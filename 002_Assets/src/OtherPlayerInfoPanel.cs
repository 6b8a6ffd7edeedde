/*
 * Lays out another player's equipment panel: twelve slots, each an EquipImage cell, a slot icon
 * and a grid background at the same btnPos point, plus backgrounds for the character, fight rating
 * and name. Start builds all of it; destroy releases the cells and the rotating model and unloads
 * the pack atlas. SetEquipWashInfo turns a ProtoEquip's polish data into EquipVO wash info and
 * extra attributes, taking the ranges of the extra attributes from IntensifyConfig.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class OtherPlayerInfoPanel : MonoBehaviour
{
    private UsData modelData;
    /// <summary>
    /// Copied into each cell's cellType when Start builds the slots; changing it afterwards does
    /// not affect cells already built.
    /// </summary>
    public PackConfig.cellClickType imageType = PackConfig.cellClickType.NONE;

    List<UIAtlasSimpleBg> equipGridList;
    List<UIAtlasSimpleBg> equipSpriteList;

    private UISprite leftBg;
    private UISprite playerBg;
    private UISprite playerAttack;
    private UISprite nameBg;
    List<EquipImage> imageArr = null;

    public RotationPlayer playerModel = null;

    /// <summary>
    /// Row i-1 holds the x, y of slot i. Slots 1 to 5 run down the left column at x 14. Slot 7 is
    /// the top of the right column at x 363 and slot 8 its bottom, with 9 to 11 climbing back up.
    /// Slots 6 and 12 fill the bottom row at y -341 between 5 and 8.
    /// </summary>
    float[,] btnPos = new float[,] { { 14, 5 }, { 14, -82 }, { 14, -169 },
									  { 14, -256 }, { 14, -341 }, { 113, -341 },
									  { 363, 5 }, { 363 , -341 }, { 363, -256 },
									  { 363 , -169 }, { 363, -82 }, { 267, -341 } };

    /// <summary>
    /// Disposes the cells and nulls imageArr. The model is destroyed only if one was assigned, and
    /// the pack atlas is released through LoadManager.
    /// </summary>
    public void destroy()
    {
        DestoryUtil.disposeEquipImage(imageArr);
        imageArr = null;
        if (playerModel != null)
        {
            playerModel.destroy();
        }
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("pack", "uiatlas"));
    }

    void Start()
    {
        createChildren();
        this.gameObject.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// i runs from 1 to 12, so object names use i while btnPos rows and icon keys use i-1 (equip_0
    /// to equip_11). The grid at depth 4 sits under the icon and cell at 5, and all of them sit
    /// over the backgrounds at depths 1 and 2.
    /// </summary>
    protected void createChildren()
    {
        imageArr = new List<EquipImage>();
        equipSpriteList = new List<UIAtlasSimpleBg>();
        equipGridList = new List<UIAtlasSimpleBg>();

        string str = "equipImage";
        for (int i = 1; i <= 12; i++)
        {
            GameObject go = new GameObject();
            EquipImage packImage = go.AddComponent<EquipImage>();
            go.name = LanUtil.StringProfile(str, i.ToString());
            go.layer = this.gameObject.layer;
            go.transform.parent = this.gameObject.transform;
            packImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            packImage.setLocation(btnPos[i - 1, 0], btnPos[i - 1, 1], 0);
            packImage.setPackImageDepth(5 );

            packImage.showItemCount = false;
            packImage.showBind = false;
            packImage.cellType = imageType;
            packImage.ShowSingleGrid = false;
            imageArr.Add(packImage);

            UIAtlasSimpleBg equipSprite = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("pack", "equip_" + (i - 1)), 0, 0, 1, 1);
            equipSprite.name = "GetEquipSprite_" + i;
            equipSprite.transform.localPosition = new Vector3(btnPos[i - 1, 0], btnPos[i - 1, 1], 0);
            equipSprite.depth = 5;
            equipSpriteList.Add(equipSprite);

            UIAtlasSimpleBg equipGridImage = UICreate.createUIAtlasSimpleBg(
                                            this.gameObject,
                                           UrlManager.ModuleAtlasPath("otherToolIcon", "equip_grid"),
                                            0, 0, 1, 1);
            equipGridImage.name = "equip_grid";
            equipGridImage.depth = 4;
            equipGridImage.transform.localPosition = new Vector3(btnPos[i - 1, 0], btnPos[i - 1, 1], 0);
            equipGridList.Add(equipGridImage);
        }

        leftBg = UICreate.createUISprite(gameObject, "defaultBaseboard1",
                                                   189,
                                                   -170);
        leftBg.SetDimensions(464, 465);
        leftBg.name = "leftBg";
        leftBg.depth = 1;

        playerBg = UICreate.createUISprite(this.gameObject, "playerBg",
                                             190,
                                             -267);
        playerBg.depth = 2;
        playerBg.name = "PlayerBg";

        playerAttack = UICreate.createUISprite(this.gameObject, "fighting",
                                          148,
                                          6);
        playerAttack.SetDimensions(70, 34);
        playerAttack.depth = 2;

        nameBg = UICreate.createUISprite(this.gameObject, "titleBg2",
                                            191,
                                            39);
        nameBg.depth = 2;
        nameBg.SetDimensions(200, 32);
    }



    /// <summary>
    /// Replaces equip.washInfo and equip.superInfo. Current and single polish entries each become a
    /// flat list, and batch polish becomes one list per batch. Each VO copies attr_type, color,
    /// cur_value, lock_index and max_value.
    /// </summary>
    private void SetEquipWashInfo(EquipVO equip, Proto.ProtoEquip data)
    {
        equip.washInfo = new EquipWashInfo();
        equip.washInfo.processValue = data.base_polish.process_value;
        for (int i = 0; i < data.base_polish.cur_polish_info.equip_polish_info.Count; i++)
        {
            EquipWashGroupVO VO = new EquipWashGroupVO();
            VO.attribute_type = data.base_polish.cur_polish_info.equip_polish_info[i].attr_type;
            VO.color = data.base_polish.cur_polish_info.equip_polish_info[i].color;
            VO.currPro = data.base_polish.cur_polish_info.equip_polish_info[i].cur_value;
            VO.index = data.base_polish.cur_polish_info.equip_polish_info[i].lock_index;
            VO.maxPro = data.base_polish.cur_polish_info.equip_polish_info[i].max_value;
            equip.washInfo.currWashInfo.Add(VO);
        }

        for (int i = 0; i < data.base_polish.single_polish_info.equip_polish_info.Count; i++)
        {
            EquipWashGroupVO VO = new EquipWashGroupVO();
            VO.attribute_type = data.base_polish.single_polish_info.equip_polish_info[i].attr_type;
            VO.color = data.base_polish.single_polish_info.equip_polish_info[i].color;
            VO.currPro = data.base_polish.single_polish_info.equip_polish_info[i].cur_value;
            VO.index = data.base_polish.single_polish_info.equip_polish_info[i].lock_index;
            VO.maxPro = data.base_polish.single_polish_info.equip_polish_info[i].max_value;
            equip.washInfo.singleWashInfo.Add(VO);
        }

        for (int i = 0; i < data.base_polish.batch_polish_info.Count; i++)
        {
            List<EquipWashGroupVO> list = new List<EquipWashGroupVO>();
            for (int j = 0; j < data.base_polish.batch_polish_info[i].equip_polish_info.Count; j++)
            {
                EquipWashGroupVO VO = new EquipWashGroupVO();
                VO.attribute_type = data.base_polish.batch_polish_info[i].equip_polish_info[j].attr_type;
                VO.color = data.base_polish.batch_polish_info[i].equip_polish_info[j].color;
                VO.currPro = data.base_polish.batch_polish_info[i].equip_polish_info[j].cur_value;
                VO.index = data.base_polish.batch_polish_info[i].equip_polish_info[j].lock_index;
                VO.maxPro = data.base_polish.batch_polish_info[i].equip_polish_info[j].max_value;
                list.Add(VO);
            }
            equip.washInfo.batchWashInfo.Add(list);
        }

        // Extra attributes take no max_value from the proto. Their range comes from config key
        // 13.ex_proper_data.<attr_type>: attr_type 4 reads 13.ex_proper_data.4, and its entries 0
        // and 1 become minPro and maxPro. When the key yields no list, neither is set here.
        equip.superInfo = new List<EquipWashGroupVO>();
        for (int i = 0; i < data.extras_attr.equip_polish_info.Count; i++)
        {
            EquipWashGroupVO VO = new EquipWashGroupVO();
            VO.attribute_type = data.extras_attr.equip_polish_info[i].attr_type;
            VO.color = data.extras_attr.equip_polish_info[i].color;
            VO.currPro = data.extras_attr.equip_polish_info[i].cur_value;
            VO.index = data.extras_attr.equip_polish_info[i].lock_index;
            List<object> superList = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "13.ex_proper_data." + VO.attribute_type) as List<object>;
            if (superList != null)
            {
                VO.minPro = Convert.ToInt32(superList[0]);
                VO.maxPro = Convert.ToInt32(superList[1]);
            }
            equip.superInfo.Add(VO);
        }
    }
}
