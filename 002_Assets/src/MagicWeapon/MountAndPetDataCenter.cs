/*
 * Static state shared by the pet and mount windows: selections, auto-buy switches, the server's
 * pet record and helpers that read the pet config. SetcurrentPetid and GetMWidbyGrade turn a grade
 * into a pet id by reading the config's "allPet" list, with grade 1 at index 0. CheckisCanUp and
 * checkIsFenjie scan the bag for items that can be consumed. CheckisCanUp can also open the devour
 * window when it finds one.
 */
using UnityEngine;
using System.Collections;
using Proto;
using msg;
using AssemblyCSharp;
using System;
using System.Collections.Generic;
    public class MountAndPetDataCenter
    {
        /**幻兽的等级*/
        public static int MountLvl = 0;
        /**当前选择的伙伴(ID)*/
        public static long currentSelectPet = 0;
        /**伙伴升级批量购买时的数量*/
        public static int petForgeSoulAutoBuy = 0;
        /**当前伙伴模型*/
        public static int currentSelectPetModel = 70000001;
        public static bool firstOpen = false;

        public static Dictionary<long, ProtoBaseBeastInfo> _petDetailInfoDic;
        public static Dictionary<long, UISprite> selectetPetImageDic;
        public static UIAtlasSimpleBg lastSelectetPetImage = null;//上一次选中的伙伴头像图标
        /*伙伴自动购买开关 */
        public static bool mountAutoBuy = false;

        public static bool petGrowAutoBuy = false;//   自动购买
        public static bool petSoulAutoBuy = false;
        public static bool petSkillAutoBuy = false;//   自动购买,
        public static string currentPetid = "70000001";
        public static MWGrowupCell NOWMWGrowupCell;
        public static int index;
        /// <summary>
        /// Does nothing until MWServerData is assigned. Otherwise grade N reads entry N-1 of
        /// "allPet", so grade 3 stores the third listed id in currentPetid, which
        /// PetGrowGradeWindow uses for the model and name.
        /// </summary>
        public static void SetcurrentPetid()
        {
            if (MWServerData == null) return;
            var tempallpetlist = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), "allPet") as List<object>;
            int temp = (int)(MWServerData.grade - 1);
            currentPetid = tempallpetlist[temp].ToString();
        }
        public static msg.PetBaseInfo GetMWServerData()
        {
            return MWServerData;
        }
        /// <summary>
        /// Uses the same grade-to-index mapping as SetcurrentPetid but returns the id in a local
        /// variable that hides the static field, so currentPetid itself is left unchanged.
        /// </summary>
        public static string GetMWidbyGrade(int grade)
        {
            string currentPetid = "";
            var tempallpetlist = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), "allPet") as List<object>;
            int temp = grade - 1;
            currentPetid = tempallpetlist[temp].ToString();
            return currentPetid;
        }

        /// <summary>
        /// Stays null until it is assigned; SetcurrentPetid guards against that, and MWSkillTip
        /// reads grade and star from it.
        /// </summary>
        public static msg.PetBaseInfo MWServerData;
        public static bool ishidemax = false;
        /// <summary>
        /// Returns true if any of three fixed bag items has a positive count, or if the equipment
        /// scan found a qualifying piece; isshow only controls whether the devour window opens.
        /// </summary>
        public static bool CheckisCanUp(bool isshow)
        {
            bool bl = false;
            Hashtable ht = PackListUtil.getInstance().getDataProvides(1);
            bool tempIsGoodEquip = false;
            foreach (var obj in ht.Values)
            {
                if (obj is ToolVO)
                {
                    ToolVO tv = obj as ToolVO;
                    EquipVO ev = obj as EquipVO;
                    if (!PlayerData.getInstance().isGoodEquip(ev))
                    {
                        int part = ToolUtil.getEquipsPart(tv.id);
                        // An item qualifies when the sixth character of its id parses to 3 or
                        // more, its part is not one of the six excluded parts and it has no
                        // jewels; the first match ends the scan.
                        if (int.Parse(tv.id.Substring(5, 1)) >= 3 && part != ToolUtil.PART_WING && part != ToolUtil.PART_CUFF && part != ToolUtil.PART_NECKLACE && part != ToolUtil.PART_RING1 && part != ToolUtil.PART_RING2 && ev.jewel_list.Count == 0 && part != ToolUtil.PART_FOOT)
                        {
                            tempIsGoodEquip = true;
                            break;
                        }
                    }
                }
            }
            // The item counts take priority; tempIsGoodEquip only matters when all three counts
            // are zero.
            bl = PackListUtil.getInstance().getDragInfoVO("3220020010001", true).counts > 0 || PackListUtil.getInstance().getDragInfoVO("3220030010001", true).counts > 0 || PackListUtil.getInstance().getDragInfoVO("3220040010001", true).counts > 0 ? true : tempIsGoodEquip;
            if (bl && isshow)
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MWDevourWindow", 0, 0, null, null));
            }
            return bl;
        }
        public static Dictionary<String, msg.SingleItem> Devourlist = new Dictionary<String, msg.SingleItem>();
        public static string addExp = "";
        /// <summary>
        /// 有没有分解的道具
        /// </summary>
        /// <returns></returns>
        public static bool checkIsFenjie()
        {
            // True as soon as any of these three fixed item ids has a positive count in the bag.
            if (PackListUtil.getInstance().getDragInfoVO("3250020010001", true).counts > 0 || PackListUtil.getInstance().getDragInfoVO("3250030010001", true).counts > 0 || PackListUtil.getInstance().getDragInfoVO("3250040010001", true).counts > 0)
            {
                return true;
            }
            else return false;
        }
    }
