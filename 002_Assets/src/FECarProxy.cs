/*
 * Talks to the server about the faction express car. The constructor takes the default connection
 * and registers one handler per reply id. Each S method sends a request, and each reply handler
 * acts only when the error code is 0. Results reach the UI as notifications (menuOpen,
 * r_FECarInfo, r_FECarPositionInfo). The current car's role id is kept in FECarData.FECar: it is
 * set on choose or locate and reset to 0 on dispose.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Proto;
using AssemblyCSharp;

public class FECarProxy : Proxy
{
    public static new string NAME = "FECarProxy";

    //network
    private IConnection connection;

    public FECarProxy(): base(NAME)
    {
        connection = ConnectionManager.getConnection("default");	
        MsgUtil.addEventListener("50400321", RFactionExpressEnter);
        MsgUtil.addEventListener("50100645", RChooseCar);
        MsgUtil.addEventListener("50100646", RCarLeftTimeInfo);
        MsgUtil.addEventListener("50400323", rFactionExpressCarInfo);
        MsgUtil.addEventListener("80400379", FECarDispose);
    }

   //远程选择车
   public void SChooseCar(int type)
   {
       Proto10100645 cmd = new Proto10100645();
       cmd.type = type;
       connection.sendMsg<Proto10100645>(cmd);
   }

   private void RChooseCar(object data)
   {
       if (((ByteCode)data).getErrorCode() == 0)
       {
           Proto50100645 m = MsgUtil.unSerialize(((ByteCode)data).getBody(), typeof(Proto50100645)) as Proto50100645;
           // Stores the new car id, then opens the module under the name FECarWindow gives itself.
           FECarData.FECar = m.car_id;
           //打开飞车界面
           AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionExpressCarWindow", 2, 0));
       }
   }

   //远程获取飞车次数
   public void SCarLeftTimeInfo()
   {
       BaseCmd obj = new BaseCmd(10100646);
       connection.sendMsg<BaseCmd>(obj);
   }

   private void RCarLeftTimeInfo(object data)
   {
       if (((ByteCode)data).getErrorCode() == 0)
       {
           Proto50100646 m = MsgUtil.unSerialize(((ByteCode)data).getBody(), typeof(Proto50100646)) as Proto50100646;
           AppFacade.getInstance().SendNotification("r_FECarInfo",m.left_times);
       }
   }

   //远程进入帮派快递
   public void SFactionExpressEnter()
   {
       BaseCmd obj = new BaseCmd(10400321);
       connection.sendMsg<BaseCmd>(obj);
   }

   private void RFactionExpressEnter(object data)
   {
       if (((ByteCode)data).getErrorCode() == 0)
       {
           AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity",-1,2));
        } 
   }

   //远程获取飞车信息
   public void sFactionExpressCarInfo()
   {
       BaseCmd cmd = new BaseCmd(10400323);
       connection.sendMsg<BaseCmd>(cmd);
   }
   private void rFactionExpressCarInfo(object obj)
   {
       if (((ByteCode)obj).getErrorCode() == 0)
       {
           Proto50400323 data = MsgUtil.unSerialize(((ByteCode)obj).getBody(), typeof(Proto50400323)) as Proto50400323;
           // This flag is set when the rank list asked to travel to a faction's car. In that case
           // the reply is used only to move the player and never to post a position.
           if (FactionExpressUtil.ClickRankRoad == true)
           {
               if (data.item_set != null && FactionExpressUtil.factionName == data.item_set.name)
               {
                   // A dead player returns here with the flag and name still set, so a later reply
                   // can still trigger the move.
                   if (RolePlayer.getInstance().isDead)
                   {
                       return;
                   }
                   GlobalVar.gameWorld.moveTo(new Vector2(data.item_set.x, data.item_set.y));
                   FactionExpressUtil.ClickRankRoad = false;
                   FactionExpressUtil.factionName = "";
               }
               // A reply for another faction also returns here and leaves the flag set.
               return;
           }
           // Replies without item_set, or with id 0, post nothing.
           if (data.item_set != null && data.item_set.id != 0)
           {
               UsData userInfo = new UsData();
               userInfo.kind = data.item_set.type;
               userInfo.roleId = data.item_set.id;
               userInfo.nickname = data.item_set.name;
               userInfo.px = data.item_set.x;
               userInfo.py = data.item_set.y;
               //保存飞车角色ID
               FECarData.FECar = userInfo.roleId;
               AppFacade.getInstance().SendNotification("r_FECarPositionInfo", userInfo);
           }
       }
   }

   /// <summary>
   /// Resets the stored car id to 0 and stops HookControl.
   /// </summary>
   private void FECarDispose(object obj)
   {
       FECarData.FECar = 0; //保存飞车角色ID
       HookControl.Instance.Stop();
   }

   
}
