/*
 * Sends keepsake requests over the connection named "default" and turns two kinds of server
 * replies into game-side effects. The constructor registers rJieYuanInfo and onDivorce with
 * MsgUtil, so replies are handled as soon as the proxy exists. Both handlers ignore any reply
 * whose error code is not zero.
 */
using Proto;

namespace AssemblyCSharp
{
	internal class MarriageKeepsakeProxy:PureMVC.Patterns.Proxy
	{
		
		private IConnection con;
		
		public static string NAME = "MarriageKeepsakeProxy";
		
		public MarriageKeepsakeProxy():base(NAME)
		{
			
			
			con = ConnectionManager.getConnection("default");
			
			MsgUtil.addEventListener ("50101407", rJieYuanInfo);
			
			
			MsgUtil.addEventListener ("50101404", onDivorce);
			
			
			
		}
		
		
		void rJieYuanInfo(object msg){
			
			if (((ByteCode)msg).getErrorCode() == 0) {
				
				
				// The body is deserialized as Proto50101407 and forwarded unchanged as the
				// "rJieYuanInfo" notification body.
				Proto50101407 data = MsgUtil.unSerialize (((ByteCode)msg).getBody (), typeof(Proto50101407)) as Proto50101407 ;
				
				
				AppFacade.getInstance().SendNotification ("rJieYuanInfo", 
				                                          data);

			}
			
			
		}
		
		
		void onDivorce(object msg){
			
			if (((ByteCode)msg).getErrorCode() == 0) {
				
				SendNotification("menuOpen",new ModuleParam("marriage",-1,2));
				
				// Clears the shared marriage state after a successful divorce; the panel's SetData
				// sets keepsakeId again when new info arrives.
				MarryUtil.isMarried=false;

				MarryUtil.keepsakeId=0;
			}
			
		}
		
		
		//发送纪念物信息
		
		public void sJieYuanInfo(){
			
			BaseCmd cmd = new BaseCmd(10101407);
			
			con.sendMsg<BaseCmd>(cmd);
		}
		
		
		//离婚
		public void sDivorce(){
			
			BaseCmd cmd = new BaseCmd(10101404);
			
			
			con.sendMsg<BaseCmd>(cmd);
		}
		
		
		//升级纪念物
		
		public void sUpgradeKeepsake(){
			
			BaseCmd cmd = new BaseCmd(10101405);
			
			
			con.sendMsg<BaseCmd>(cmd);
			
		}
		
		
		//修缮
		
		public void sMendMarry(int type){
			
			Proto10101403 proto = new Proto10101403 ();
			
			proto.type=type;
			
			
			con.sendMsg<Proto10101403>(proto);
			
		}

	}
}
