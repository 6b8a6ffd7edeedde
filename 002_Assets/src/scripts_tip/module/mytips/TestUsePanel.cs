/*
 * Shows a try-on preview: a titled window with a rotatable model of the local player wearing one
 * chosen fashion or equipment item. SetTestUseData must be called before the panel's Start,
 * because Start reads the static fashionVo or equipVo to set the title and build the model's
 * outfit. OnDestroy clears both statics so the next panel starts empty. The outfit is built from
 * copies of the player's own fashion and equipment dictionaries with the chosen item laid over
 * them, so the player's data is left unchanged.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class TestUsePanel : MonoBehaviour
{
    private RotationPlayer m_rotationPlayer;
    UsData modelData = null;
    private static FashionVO fashionVo;
    private static EquipVO equipVo;
    void Start()
    {
        UISprite titleBg = UICreate.createUISprite(gameObject, "window_title2", -205, 207);
        titleBg.SetDimensions(405, 56);

        var labelName = UICreate.createLabel(titleBg.gameObject, "", 0, 0, 100, 30, 20);
        // Fashion takes priority for the title when both statics are set; with neither set, the
        // title stays empty.
        if (fashionVo != null)
        {
            labelName.text = fashionVo.name;
        }
        else if (equipVo != null)
        {
            labelName.text = equipVo.name;
        }
        UILabelUtil.setLabel(ref labelName, int.Parse(Style.getValue("SubWindow", "titleType")), 30);
        labelName.transform.localPosition = new Vector3(-70, 0, 0);

        UISprite bg = UICreate.createUISprite(titleBg.gameObject, "window_bg", 0, -235);
        bg.SetDimensions(403, 420);
        SimpleBg bigbg = UICreate.createSimpleBg(bg.gameObject, UrlManager.GetImagesPath("bg/shizhuang.png"), 0, -26, 438, 360);
        bigbg.depth = bg.depth + 1;
        // The model is built only once per panel instance.
        if (m_rotationPlayer == null)
        {
            modelData = new UsData();
            modelData.occCareer = PlayerData.getInstance().data.occCareer;
            modelData.cid = PlayerData.getInstance().data.cid;
            modelData.srcCid = PlayerData.getInstance().data.srcCid;
            modelData.category = PlayerData.getInstance().data.category;
            modelData.nickname = "";
            modelData.hp = 1;
            modelData.kind = AnKind.USER;
            modelData.isShowFahion = true;
            Dictionary<int, FashionVO> fashionDic = new Dictionary<int, FashionVO>(PlayerData.getInstance().data.fashionList);
            Dictionary<int, EquipVO> equipDic = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList);

            if (fashionVo != null)
            {
                // The fashion item replaces whatever the copy held for its m_type.
                fashionDic[fashionVo.m_type] = fashionVo;
            }
            if (equipVo != null)
            {
                // A non-null fashion stored under the equipment's part number is removed, so it
                // does not share that key with the equipment being tried. The equipment then
                // replaces the copied entry for that part.
                if (fashionDic.ContainsKey(equipVo.part))
                {
                    if (fashionDic[equipVo.part] != null)
                    {
                        fashionDic.Remove(equipVo.part);
                    }
                }
                equipDic[equipVo.part] = equipVo;
            }
            modelData.fashionList = fashionDic;
            modelData.equipList = equipDic;
            modelData.talismanId = PlayerData.getInstance().data.talismanId;
            modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
            modelData.IsUI = true;
            modelData.dir = 0;
            m_rotationPlayer = new RotationPlayer(bigbg.gameObject, "", modelData);
            m_rotationPlayer.setLocation(0, -120, -140);
            m_rotationPlayer.setLocalScale(1.2f, 1.2f, 1.2f);
            m_rotationPlayer.setColliderCenter(-15, 125, 0);
            m_rotationPlayer.setColliderSize(250, 300);
        }
    }

    public void OnDestroy()
    {
        fashionVo = null;
        equipVo = null;
    }

    private void OnLaterStart()
    { }

    public static void SetTestUseData(ToolVO vo)
    {
        // Other ToolVO types change nothing, and setting one static does not clear the other.
        if (vo is EquipVO)
        {
            equipVo = vo as EquipVO;
        }
        else if (vo is FashionVO)
        {
            fashionVo = vo as FashionVO;
        }
    }
}
