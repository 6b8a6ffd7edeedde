/*=============================================================================
* 名称: HellPanel_Daluo_Des
* 描述: 描述界面
*==============================================================================
*/

using UnityEngine;
using AssemblyCSharp;


public class HellDaLuoDescPanel:HellDescPanel
{

    int id;

    /// <summary>
    /// Thirteen localized titles, indexed by vo.id - 1001 in SetData, so ids 1001 to 1013 map to
    /// entries 0 to 12.
    /// </summary>
    private string[] strname1 = { LanUtil.getValue(310509), LanUtil.getValue(310510), LanUtil.getValue(310511), LanUtil.getValue(310512), LanUtil.getValue(310513), LanUtil.getValue(310514), 
                                 LanUtil.getValue(310515), LanUtil.getValue(310516), LanUtil.getValue(310517), LanUtil.getValue(310518), LanUtil.getValue(310519), LanUtil.getValue(310520), 
                                 LanUtil.getValue(310521) };

    protected override void OnStart()
    {
        base.OnStart();
        transform.name = "HellTelvarelShiDescPanel";
    }

   protected override void initUI()
    {
        base.initUI();
        btnFight.setText(LanUtil.getValue(LanUtil.getValue(310522)));
        SetData(id);
    }

   /// <summary>
   /// The id is stored before the isCreated check, so a call made before the UI exists is replayed
   /// by initUI through SetData(id).
   /// </summary>
   public override void SetData(int id)
   {
       this.id = id;
       if (!isCreated)
           return;
       HellDaLuoVO vo = HellConfig.GetVODaLuo(id);

       // For example, id 1005 shows strname1[4].
       labTitle1.text = strname1[vo.id-1001];
       labSkillName.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), vo.skillID + ".name");
       labDesc.text = vo.desc;
       labSkillDesc.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), vo.skillID + ".description");
       labGetDesc.text = vo.getWay;

       skillItem.SetSkillID(vo.skillID);

      
       TaskVO tvo = TaskManager.GetInstance().GetTaskVO(vo.taskID);

       // The fight button is enabled only when the linked task exists and is in the PROCESSING
       // state.
       bool show = tvo != null && tvo.state == TaskState.PROCESSING;
       btnFight.setEnable(show);
   }

   protected override void OnClick(GameObject go)
   {
       if (!isCreated)
           return;
       HellDaLuoVO vo = HellConfig.GetVODaLuo(id);
       // Sends both dungeon ids from the config entry with the challenge notification.
       AppFacade.getInstance().SendNotification("sExchallengeFuben", vo.fuben);
   }

}
