/*
 * Holds grouped fayin configurations for display and turns one configuration into a ToolVO for the
 * item-detail view.
 */
using System.Collections.Generic;
using UnityEngine;

public class FayinShowData
{
    public int m_coutGroup;

    public List<GroupOneFayin> m_showListFayin;
    public class GroupOneFayin
    {

        public int m_showGroup;
        public string m_name;
        public List<FayinConfVO> m_fayinShowList;
    }


    public List<GroupOneFayin> GetData()
    {
        return m_showListFayin;
    }
    /// <summary>
    /// 从表现数据返回ToolVO
    /// </summary>
    /// <returns></returns>
    public static ToolVO ReturnFashTool(FayinConfVO voF, int currentLevel = 1)
    {
        // propertys must contain keys currentLevel and propertys.Count, and the latter's list must
        // be at least as long as the former's. Each line gives name and value at currentLevel,
        // then text 151031 with the value from the Count-keyed entry, all in NGUI colour tags.
        ToolVO returnTool = new ToolVO();
        returnTool.name = voF.name;
        returnTool.color = voF.quality;
        returnTool.use_lvl = currentLevel;
        returnTool.des = "";
        for(int i = 0; i < voF.propertys[currentLevel].Count; i++)
        {
            FayinPropertyVO ch = voF.propertys[currentLevel][i];
            returnTool.des += ch.name;
            returnTool.des += "[41ff00]"+ch.formatValue;
            returnTool.des += "  [-][ffffff](" + LanUtil.getValue("151031");
            returnTool.des += "[-][41ff00]" + voF.propertys[voF.propertys.Count][i].formatValue + "[ffffff])\n";
        }



        returnTool.des += voF.getWay;

        returnTool.iconId = voF.id.ToString();
        returnTool.gainDes = voF.getWayDes;
        returnTool.type = 9001;
        // Copies gainList into a new list, so the ToolVO does not share it.
        returnTool.gainList = new List<string[]>(voF.gainList);
        returnTool.url = UrlManager.ModuleAtlasPath("fayin", voF.id.ToString());
        returnTool.id = voF.id.ToString();

        return returnTool;
    }
}
