/*
 * Drives the login flow from server choice to the game scene. Start wires the panels, registers
 * RPC objects on a validation connection and subscribes to message events. When that connection
 * reports in, the account is verified and the character list is fetched, which leads to role
 * choice or role creation. Creating a role requests login, and the reply names a gateway that
 * connectNet opens. When the main connection reports in, the validation link is dropped, a
 * third-party login and character fetch run, and userInfoComplete loads the game scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using idlrpc;

public class ServerProxy : MonoBehaviour {

	public GameObject serverlistPanel;
	public GameObject rolePanel;
	public GameObject choosePanel;
	public GameObject noticePanel;

	public CharactorList m_haveInfo;
	
	private RoleChoose m_chooseP;
    private NoticePanel m_notice;
    
	private Connection validationCon;
	
	private string roleName;
	private int career;
	
	private IConnectionManager _net;
	
	private RPCC2LLogin rpcc2lLogin;
	
    private GameObject tStartPanel = null;

	private bool _isReturnLogin = false;
	
	// Use this for initialization
	void Start () {
        // RPC trace text goes to output, which does nothing with it.
        rpc.ObjectMgr.traceHandler = output;
		
		GamePanelDll gamePanelDll = this.GetComponent<GamePanelDll>();
		
		this.serverlistPanel = gamePanelDll.serverlistPanel;
		this.rolePanel = gamePanelDll.rolePanel;
		
        // With isChargeRole set, the role creation panel starts hidden.
        if (RoleUtil.isChargeRole)
        {
            rolePanel.gameObject.SetActive(false);
        }
        this.choosePanel = UICreate.createGameObject(gamePanelDll.gameObject, 0, 0, 0);
        this.choosePanel.name = "choosePanel";
		this.m_chooseP = this.choosePanel.AddComponent<RoleChoose>();

        this.choosePanel.transform.parent = gamePanelDll.gameObject.transform;
        this.choosePanel.gameObject.SetActive(false);

        this.noticePanel = UICreate.createGameObject(gamePanelDll.gameObject, 0, 0, -20);
        this.noticePanel.name = "noticePanel";
        this.m_notice = this.noticePanel.AddComponent<NoticePanel>();
        this.noticePanel.gameObject.SetActive(false);

		// These events advance the flow: the validation link connecting, the main link connecting,
		// and player data being ready.
		MsgUtil.addEventListener("validationCon",valiConnected);
		MsgUtil.addEventListener("MainConnection",onMainConnected);
		MsgUtil.addEventListener("userInfoComplete",onUserInfoComplete);
		
		// Created without an address; connect supplies host and port later. The RPC objects below
		// are bound to its session, so it must exist before they are registered.
		if (validationCon == null)
			validationCon = new Connection (null, 0, "validationCon", 1);
		rpcc2lLogin = new RPCC2LLogin();
		rpc.ObjectMgr.registerObject("C2LLogin", rpcc2lLogin, validationCon.session);
		rpcc2lLogin.verifyLogin_response += verifyLogin_response;
		rpcc2lLogin.getCharactorList_response += getCharactorList_response;
		rpcc2lLogin.createCharactor_response += createCharactor_response;
		rpcc2lLogin.requestLoginGame_response += requestLoginGame_response;
		rpcc2lLogin.randomName_response += randomName_response;
		RPCL2CLogin rpcl2cLogin = new RPCL2CLogin();
		rpc.ObjectMgr.registerObject("L2CLogin", rpcl2cLogin, validationCon.session);
		rpcl2cLogin.exit += onConnectClose;

        GameObject gameStartPanle = getStartPanel();
        GameStartPanelDll gameStartPanelDll = gameStartPanle.GetComponent<GameStartPanelDll>();
        gameStartPanelDll.enabled = true;
    }

    private GameObject getStartPanel()
    {
        if (this.tStartPanel == null)
        {
            this.tStartPanel = GameObject.Find("StartPanel");
        }
        return this.tStartPanel;
    }
	
	/// <summary>
	/// An open validation link is closed first, so connecting to another server starts a fresh
	/// session.
	/// </summary>
	public void connect(String ip, int port){
		if (validationCon.isConnect ())
			validationCon.close ();
		validationCon.connect (ip, port);
	}

	/// <summary>
	/// Stores the name and career, then sends the create request over the current validation
	/// connection.
	/// </summary>
	public void createRole(String ip, int port, string roleName, int career){  
		this.roleName = roleName;
		this.career = career;
		sendRoleName (roleName, career);	
   }
	
	/// <summary>
	/// Builds the first login message from ServerConfig values. int.Parse throws if the stored time
	/// is not numeric. A pulse timer of targetFrameRate*30 frames is then scheduled, for example
	/// 900 frames at 30 fps.
	/// </summary>
	private void valiConnected(object bc){
		LoginFirst msg = new LoginFirst ();
		msg.account = ServerConfig.userID;
		msg.key = ServerConfig.sign;
		msg.time = int.Parse(ServerConfig.time);
		msg.mac = SDKInfo.MACAddress;
		
		msg.platId = ServerConfig.channelNum;
		msg.svrId = ServerConfig.serverNum;
		msg.packetId = ServerConfig.market;
		
		rpcc2lLogin.verifyLogin_async(msg, 10);
		FrameTimerManager.getTimer("default").add(Application.targetFrameRate*30, 0, onHeart , null);
	}
	/// <summary>
	/// The validation link and its pulse are stopped before the main heartbeat starts. The as casts
	/// yield null if either RPC object is not registered.
	/// </summary>
	private void onMainConnected(object bc){
		breakValidationCon ();
		
		FrameTimerManager.getTimer("default").add(Application.targetFrameRate*30, 0, onMainHeart , null);
		new InitRpcObject();
		RPCCGLogin rpccgLogin = rpc.ObjectMgr.getRegisterBy("CGLogin") as RPCCGLogin;
		RPCCUHuman rpccuHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as RPCCUHuman;
		// Code 0 chains straight into fetching the character; any other code shows a dialog with
		// the raw code.
		rpccgLogin.thirdLogin_response = delegate(LoginThirdR msg){
			if(msg.code == 0) rpccuHuman.getCharacter_async(10);
			else TipDialog.Show("thirdLogin_response:" + msg.code, null, null, Lang.getValue("10008"), "Cancel", 0, 0);
		};
		// Player data is parsed before userInfoComplete fires, so enterNext runs with it already
		// filled.
		rpccuHuman.getCharacter_response = delegate(HumanLoginInfo msg){
			PlayerData.getInstance().parsePlayerData(msg);
			MsgUtil.callFunc("userInfoComplete", msg);
		};
		LoginThird third = new LoginThird();
		third.gateKey = ServerConfig.gateKey;
		rpccgLogin.thirdLogin_async(third, 10);
	}
	
	public void onCreateRole(){
		this.serverlistPanel.SetActive(false);
		this.rolePanel.SetActive(true);
		choosePanel.SetActive(false);
	}

    /// <summary>
    /// Shows only the role-choice panel and hands this proxy to RoleChoose.
    /// </summary>
    private void OnChooseRole(List<CharactorInfo> roleInfo)
    {
    	
    	choosePanel.SetActive(true);
    	this.choosePanel.GetComponent<RoleChoose>().setRoleList(this);
    	this.serverlistPanel.SetActive(false);
    	this.rolePanel.SetActive(false);
	}
	
	void onHeart(){
		rpcc2lLogin.pulse_async(10);
	}
	/// <summary>
	/// _net is assigned only in connectNet, and this heartbeat is scheduled only after the main
	/// connection reports in.
	/// </summary>
	void onMainHeart(){
		_net.heart ();
	}
	
	/// <summary>
	/// Stops the main heartbeat and clears both static server selections. Then releases sounds and
	/// the loading screen and loads the "test" scene.
	/// </summary>
	void enterNext(){
		FrameTimerManager.getTimer ("default").remove (onMainHeart);
        SDKInterface.ServerLogin();

        ServerList.selectCell = null;
        ServerLIstCell.selectedCell = null;

        AudioManager.removeAllSound(true);
        LoadingScreen.getInstance().dispose();

        Application.LoadLevel("test");
        if (Application.platform != RuntimePlatform.WindowsWebPlayer)
        {
            UpdateResourceBackground.continueToUpdate(false);
        }
    }
	
 public void sendRoleName(String rolename, int career){
	 CreateCharactor msg = new CreateCharactor();
	 msg.name = rolename;
	 // The occupation code is career*100+1; for example, career 2 sends 201.
	 msg.occ = career*100 + 1;
	 rpcc2lLogin.createCharactor_async(msg, 10);
 }
	
	public void getRandomName(int career){
		Int msg = new Int();
		msg.val = career;
		rpcc2lLogin.randomName_async(msg,10);
	}
	
	/// <summary>
	/// Uses ServerConfig.objId, which createCharactor_response sets to the newest role before
	/// calling this.
	/// </summary>
	public void login(){
		LoginSecond msg = new LoginSecond();
		msg.objId = ServerConfig.objId;
		rpcc2lLogin.requestLoginGame_async(msg, 10);
    }
	
	//------------------ responses handler
	
	private void requestLoginGame_response(LoginSecondR msg){
		// On success the gateway host, port and key are stored before connecting; onMainConnected
		// later sends the key. Code 10003 gets a localized message, and other codes show the raw
		// number.
		if(msg.code == 0){
			ServerConfig.single_server = msg.gateHost;
            ServerConfig.single_port = msg.gatePort;
            ServerConfig.gateKey = msg.gateKey;
			connectNet();
		}else if(msg.code == 10003){
            TipDialog.Show(Lang.getValue("10001"), null, null, Lang.getValue("10008"), "Cancel", 0, 0);
        }else{
            TipDialog.Show("requestLoginGame_response:" + msg.code, null, null, Lang.getValue("10008"), "Cancel", 0, 0);
        }
	}
	
	private void randomName_response(MyString msg){
		rolePanel.GetComponent<CreateRole> ().setRandomName (msg.val);
	}

	private void connectNet(){
		// The Net manager is created once and registered globally; later calls reuse it and only
		// reconnect.
		if (_net == null) {
			_net = new Net ();
			ConnectionManager.setManager (_net);
		}
		_net.connect (ServerConfig.single_server, ServerConfig.single_port);
	}
	
	private void onUserInfoComplete(object e){
		enterNext();
	}
	
	/// <summary>
	/// Hides the start panel, shows the server list, and adds or re-enables its ServerList
	/// component before loading the servers.
	/// </summary>
	public void paltformLoginBack(){
		getStartPanel().SetActive(false);
		this.serverlistPanel.SetActive(true);
		ServerList serverList = serverlistPanel.GetComponent<ServerList>();
        if (serverList == null)
            serverList = serverlistPanel.AddComponent<ServerList>();
        else
            serverList.enabled = true;
		serverList.loadServerList();
    }

    public void breakValidationCon()
    {
        if (validationCon != null && validationCon.isConnect())
        {
            validationCon.close();
        }
        // The validation pulse is stopped even when the link was already closed.
        FrameTimerManager.getTimer("default").remove(this.onHeart);
    }

	/// <summary>
	/// Login scene teardown: unloads the effect, atlas texture and fonts, removes listeners,
	/// disposes timers and managers, and closes the validation link.
	/// </summary>
	private void OnDestroy(){
		AssemblyCSharp.LoadManager.getInstance ().removeResource(UrlManager.ModelPath("start_eft1","effects"));
		if(Loginregister.atlas != null && Loginregister.atlas.texture != null)
			Resources.UnloadAsset(Loginregister.atlas.texture);
		MyUISettings.unloadAssetFont ();
		MsgUtil.removeEventListener("validationCon");
		MsgUtil.removeEventListener("gatewayAdderssSuccess");
		MsgUtil.removeEventListener("needToCreateRole");
		MsgUtil.removeEventListener("userInfoComplete");
		FrameTimerManager.getTimer ("default").remove (onHeart);
		FrameTimerManager.getInstance ().dispose ();
		FrameTimerManager.getTimer ("default").dispose ();
		MsgUtil.removeAllEventListener ();
		AppFacade.reset ();
		TimeManager.dispose ();
		FrameTimerManager.clear ();
		_isReturnLogin = false;
		if(validationCon != null)
			validationCon.close ();
    }
	
	/// <summary>
	/// Each live connection's onBagTimer is pumped every physics step; the main connection is
	/// pumped only once _net exists and is connected.
	/// </summary>
	void FixedUpdate () {
		if (validationCon != null && validationCon.isConnect ()) {
			validationCon.onBagTimer();
		}
		if (_net != null) {
			IConnection mainCon = _net.getMainConnection();
			if(mainCon != null && mainCon.isConnect()){
				mainCon.onBagTimer();
			}
		}
	}

	private void verifyLogin_response(LoginFirstR msg){
		// Successful verification continues to the character list request.
		if(msg.code == 0){
			rpcc2lLogin.getCharactorList_async (10);
		}else{
			TipDialog.Show("verifyLogin_response:"+msg.code, null, null, Lang.getValue("10008"), "Cancel", 0, 0);
		}
	}
	private void getCharactorList_response(CharactorList msg){
		if(msg.code == 0){
			ServerConfig.psId = msg.psId;
			m_haveInfo = msg;
            // Existing characters lead to the choice screen; an empty list leads to role creation.
            if (msg.charList.Count > 0)
            {
                this.OnChooseRole(msg.charList);
            }
            else
            {
                this.onCreateRole();
            }
		}else{
			TipDialog.Show(ErrorUtil.getValue(msg.code), null, null, Lang.getValue("10008"), "Cancel", 0, 0);
         }
     }
	
	private void createCharactor_response(CharactorList msg){
		if(msg.code == 0){
			ServerConfig.psId = msg.psId;
			this.m_haveInfo = msg;
			if(msg.charList.Count > 0){
				
				// Sorts ascending by tm, so the last entry is the newest role. For example, tm
				// values 100, 300, 200 end as 100, 200, 300, and the role with 300 is picked.
				msg.charList.Sort(delegate(CharactorInfo one,CharactorInfo two){
					if(one.tm > two.tm){
						return 1;
					}else if(one.tm < two.tm){
						return -1;
					}else{
						return 0;
					}
				});
				
				CharactorInfo nRoleInfo = msg.charList[msg.charList.Count-1];
				ServerConfig.objId = nRoleInfo.objId;
				ServerConfig.creatTime = nRoleInfo.tm;
				
				// The chosen objId is also saved to PlayerPrefs as a string.
				PlayerPrefs.SetString("playObjId",ServerConfig.objId +"");

                PhpStatistics.SetCreateRoleStep(3);
                PhpStatistics.SetSuccessRole(msg.charList[msg.charList.Count - 1].name);

                SDKInterface.CreateRoleUpQihu(nRoleInfo.objId, nRoleInfo.name, nRoleInfo.tm, nRoleInfo.occ);

                // Logging in straight away continues through requestLoginGame_response.
                login();
			}			
		}else{
			TipDialog.Show(ErrorUtil.getValue(msg.code), null, null, Lang.getValue("10008"), "Cancel", 0, 0);
		}
	}

	/// <summary>
	/// A server exit prepares the validation link for relogin and shows the code in a dialog whose
	/// confirm button quits the application.
	/// </summary>
	private void onConnectClose(rpc.Context cont,RetCode e){
		int code = e.code;
		validationCon.beforeReLogin ();
        TipDialog.Show(Lang.getValue("10003") + code, this.onExit, null, Lang.getValue("10008"), "Cancel", 0, 0);
	}
	void output(string msg){
	}
    void onExit()
    {
        Application.Quit();
    }
}
