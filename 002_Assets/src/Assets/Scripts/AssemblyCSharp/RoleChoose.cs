/*
 * Runs the character-selection screen: three ButtonChooseItem slots, a start button, a back button
 * and a 3D preview model. setRoleList copies the proxy's character list, sorts it by tm, fills the
 * slots, then picks the character saved under playObjId or the first slot. careerChange marks the
 * picked slot and schedules changeModel, which shows the preview for that character's career group
 * using CreateRole lists filled by loadBodyComplete. Picking an empty slot hands over to the
 * proxy's role creation; onStart saves the choice and logs in, and onBack returns to the server
 * list.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class RoleChoose : MonoBehaviour
{
	private List<CharactorInfo> m_roleList;

	private UIAtlas atlas;

	private SimpleBg m_careerDesc;

	private UISprite m_dataBg;

	private bool m_isCreat;

	private List<ButtonChooseItem> m_itemListBtn;

	private int career = 1;

	private bool isInit;

	private CharactorInfo info;

	private CharactorInfo old_info;

	/// <summary>
	/// Number of preview models expected under the loaded avatar, named cj_u1 to cj_u{roleCount}
	/// and cj_d1 to cj_d{roleCount}.
	/// </summary>
	public int roleCount = 2;

	private CustomInlayButton m_btnStart;

	private CustomInlayButton m_btnBack;

	private UISprite m_careerData;

	private float scale;

	private float left;

	private float top;

	private float right;

	private float bottom;

	private ServerProxy m_proxyS;

	private float lastTime = -5f;

	private UISprite roleSpr;

	private float lastClick;

	private Animator lastModelAn;

	private void Start()
	{
		AudioManager.playBeginMusic("login", AudioUtil.LEVEL_SCENE_SOUND);
		scale = GlobalVar.scaleRatio;
		// Screen edges in UI units: a 1280 by 720 screen at scale 1 gives left -640, right 640,
		// top 360, bottom -360.
		left = -Screen.width / scale / 2f;
		top = Screen.height / scale / 2f;
		right = Screen.width / scale / 2f;
		bottom = -Screen.height / scale / 2f;
		atlas = Loginregister.atlas;
		UICreate.createUISprite(base.gameObject, "bg_createrole_2", -434f, top - 53f, null, atlas);
		roleSpr = UICreate.createUISprite(base.gameObject, "career_1_2", 452f, 180f, null, atlas);
		m_btnStart = UICreate.createCustomInlayButton(base.gameObject, "serverStart", "serverStart", "serverStart", "serverStart", 0, 0, onStart, "MyUISettings", false);
		m_btnStart.atlas = atlas;
		m_btnStart.setDepth(3);
		m_btnStart.setLocation(right - 128f, (int)(bottom + 60f), 0f);
		m_itemListBtn = new List<ButtonChooseItem>();
		// Three slots stacked 120 units apart at y 170, 50 and -70, each reporting presses to
		// careerChange.
		for (int i = 1; i <= 3; i++)
		{
			GameObject itemGo = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f);
			itemGo.transform.localPosition = new Vector3(left + 112f, 170 - (i - 1) * 120, 0f);
			ButtonChooseItem careerEvent = itemGo.AddComponent<ButtonChooseItem>();
			careerEvent.onSelected = careerChange;
			m_itemListBtn.Add(careerEvent);
		}
		UISprite backBtn = UICreate.createUISprite(base.gameObject, "WindowBtn_fanhui", left + 112f, -260f, onBack, atlas);
		backBtn.depth = 1;
		// Reruns setRoleList with any proxy stored earlier, now that the slots exist; with no
		// proxy it returns at once.
		setRoleList(m_proxyS);
	}

	/// <summary>
	/// Showing this screen brings the preview back and hides the start screen's background effect;
	/// onBack reverses both.
	/// </summary>
	private void OnEnable()
	{
		if ((bool)CreateRole.avatar)
		{
			CreateRole.avatar.SetActive(true);
		}
		if ((bool)StartPanel.bgEff)
			StartPanel.bgEff.SetActive(false);
	}

	private void loadBodyComplete(LoadParam param)
	{
		// The avatar is parked at z -1000; the cj_u children must exist, while a missing cj_d
		// child or feizou is absorbed by the catch below.
		CreateRole.avatar = (UnityEngine.Object.Instantiate(param.assetbundle.Load("CJ_all", typeof(GameObject))) as GameObject);
		CreateRole.avatar.transform.localScale = Vector3.one;
		CreateRole.avatar.transform.Rotate(Vector3.zero);
		CreateRole.avatar.transform.localPosition = new Vector3(0f, 0f, -1000f);
		EffectUtil.resetShader(CreateRole.avatar.transform, false, true);
		CreateRole.modelList.Clear();
		for (int i = 1; i <= roleCount; i++)
		{
			GameObject model = CreateRole.avatar.transform.FindChild("cj_u" + i).gameObject;
			CreateRole.modelList.Add(model);
		}
		try
		{
			CreateRole.daiModelList.Clear();
			for (int i = 1; i <= roleCount; i++)
			{
				GameObject daiModel = CreateRole.avatar.transform.FindChild("cj_d" + i).gameObject;
				if (daiModel != null)
				{
					CreateRole.daiModelList.Add(daiModel);
				}
			}
			CreateRole.effevtGo = CreateRole.avatar.transform.FindChild("feizou").gameObject;
		}
		catch (Exception)
		{
		}
		changeModel();
	}

	private void Update()
	{
		ConfigManager.getInstance().OnFrame();
	}

	private void setAtlas(Transform t)
	{
	}

	public void backlist(GameObject go)
	{
		m_proxyS.paltformLoginBack();
	}

	public void onRandom(GameObject g)
	{
	}

	public void setRoleList(ServerProxy proxy)
	{
		m_proxyS = proxy;
		if (proxy == null)
		{
			return;
		}
		m_roleList = new List<CharactorInfo>(proxy.m_haveInfo.charList);
		// Sorted ascending by tm, so the character with the smallest tm fills the first slot.
		m_roleList.Sort((CharactorInfo one, CharactorInfo two) => (one.tm > two.tm) ? 1 : ((one.tm < two.tm) ? (-1) : 0));
		// When called before Start, only the proxy and the sorted list are kept.
		if (m_itemListBtn == null)
		{
			return;
		}
		for (int i = 0; i < m_itemListBtn.Count; i++)
		{
			if (i < m_roleList.Count)
			{
				m_itemListBtn[i].SetData(m_roleList[i], this);
			}
			else
			{
				// Slots beyond the character count become empty slots that lead to role creation.
				m_itemListBtn[i].SetData(null, this);
			}
		}
		ConfigManager.getInstance().init();
		if (PlayerPrefs.HasKey("playObjId"))
		{
			int currentIndex = ReturnCurrentId();
			if (currentIndex >= 0)
			{
				careerChange(m_itemListBtn[currentIndex].gameObject);
			}
			else
			{
				// Falls back to the first slot when the saved id matches no character.
				careerChange(m_itemListBtn[0].gameObject);
			}
		}
		else
		{
			careerChange(m_itemListBtn[0].gameObject);
		}
		// The preview bundle loads only once; later calls reuse CreateRole.avatar.
		if ((bool)CreateRole.avatar)
		{
			changeModel();
		}
		else
		{
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CJ_all", "roles"), loadBodyComplete, null, null, null, 2);
		}
	}

	private int ReturnCurrentId()
	{
		int result = -1;
		string objIdText = PlayerPrefs.GetString("playObjId");
		double savedObjId = 0.0;
		// A value that fails to parse leaves 0; if several characters match, the last index wins.
		double.TryParse(objIdText, out savedObjId);
		for (int i = 0; i < m_roleList.Count; i++)
		{
			if (m_roleList[i].objId == savedObjId)
			{
				result = i;
			}
		}
		return result;
	}

	public void ReturnUpdata()
	{
		ConfigManager.getInstance().init();
		careerChange(m_itemListBtn[0].gameObject);
		if ((bool)CreateRole.avatar)
		{
			changeModel();
		}
	}

	private void careerChange(GameObject go)
	{
		lastClick = Time.realtimeSinceStartup;
		AudioUtil.playBeginClickBtnSound("btn_1");
		for (int i = 0; i < m_itemListBtn.Count; i++)
		{
			if (m_itemListBtn[i].gameObject == go)
			{
				old_info = info;
				info = m_itemListBtn[i].m_itemInfo;
				// An empty slot hides the preview and starts role creation; the loop stops here,
				// so later slots keep their previous selection state.
				if (info == null)
				{
					if ((bool)CreateRole.avatar)
						CreateRole.avatar.SetActive(false);
					m_proxyS.onCreateRole();
					return;
				}
				roleSpr.spriteName = "career_" + (info.occ / 100).ToString() + "_2";
				m_itemListBtn[i].setSelect(true);
			}
			else
			{
				m_itemListBtn[i].setSelect(false);
			}
		}
		// changeModel runs 0.1 seconds later; before the models are loaded, loadBodyComplete calls
		// it instead.
		if (info != null && CreateRole.modelList.Count > 0)
		{
			if ((bool)lastModelAn)
			{
			}
			Invoke("changeModel", 0.1f);
		}
	}

	private void UpdataRole()
	{
	}

	private void changeModel()
	{
		if (info != null)
		{
			// occ / 100 - 1 picks the model: occ 201 gives index 1, so cj_u2 is shown and cj_u1
			// hidden, while the cj_d list is set the other way round.
			if (CreateRole.modelList.Count == roleCount)
			{
				for (int i = 0; i < roleCount; i++)
				{
					GameObject model = CreateRole.modelList[i];
					if (model == null)
					{
						return;
					}
					if (i == info.occ / 100 - 1)
					{
						model.SetActive(true);
					}
					else
					{
						model.SetActive(false);
					}
				}
			}
			if (CreateRole.daiModelList.Count == roleCount)
			{
				for (int i = 0; i < roleCount; i++)
				{
					if (i == info.occ / 100 - 1)
					{
						CreateRole.daiModelList[i].SetActive(false);
					}
					else
					{
						CreateRole.daiModelList[i].SetActive(true);
					}
				}
			}
			// Music plays on the first selection and whenever the career group changes, not when
			// switching between characters of the same group.
			if (old_info == null)
			{
				PlayMusic();
				return;
			}
			if (old_info.occ / 100 != info.occ / 100)
			{
				PlayMusic();
			}
		}
	}

	private void PlayMusic()
	{
		// occ 101 gives index 0 and the first track; careers 2 and 3 share a track.
		int careerIndex = info.occ / 100 - 1;
		string[] musicNames = new string[3]
		{
			"nb_86",
			"nb_87",
			"nb_87"
		};
		AudioManager.playBeginMusic(musicNames[careerIndex], AudioUtil.LEVEL_NEWBIE);
	}

	public void onStart(GameObject g)
	{
		// The button stays disabled for 30 seconds after login is requested, then SetStartBtnstate
		// re-enables it.
		m_btnStart.setEnable(false);
		ServerConfig.objId = info.objId;
		ServerConfig.creatTime = info.tm;
		PlayerPrefs.SetString("playObjId", ServerConfig.objId.ToString());
		m_proxyS.login();
		Invoke("SetStartBtnstate", 30f);
	}

	public void SetStartBtnstate()
	{
		if (m_btnStart != null)
		{
			m_btnStart.setEnable(true);
		}
	}

	private void onBack(GameObject g)
	{
		// Hides this screen and the avatar, shows the server list and its login panel, restores
		// the background effect and drops the validation connection.
		RoleUtil.isChargeRole = false;
		base.gameObject.SetActive(false);
		if ((bool)CreateRole.avatar)
			CreateRole.avatar.SetActive(false);
		ServerList serverList = m_proxyS.serverlistPanel.GetComponent<ServerList>();
		if ((bool)serverList)
		{
			if ((bool)serverList.mloginPanel)
			{
				serverList.mloginPanel.SetActive(true);
			}
		}
		m_proxyS.serverlistPanel.SetActive(true);
		if ((bool)StartPanel.bgEff)
			StartPanel.bgEff.SetActive(true);
		m_proxyS.breakValidationCon();
		AudioUtil.playBeginClickBtnSound("btn_1");
	}

	private void OnDestroy()
	{
		RoleUtil.isChargeRole = false;
	}
}
