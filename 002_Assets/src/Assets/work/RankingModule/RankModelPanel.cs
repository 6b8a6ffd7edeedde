/*
 * Shows a 3D preview beside the ranking list: either a player avatar built from UsData, or a mount
 * or pet model loaded from an asset bundle, with particle effects for a few mount ids.
 * setMountOrPetModel starts a bundle load. Its callback loadMountComplete instantiates and places
 * the model, then for some ids starts more loads that loadEffectComplete attaches to points on
 * that model. The callbacks read currentModelCid and mountOrPetGo from fields, so they act on
 * whatever the latest request set. disposeAll runs before each new preview so the previous models
 * are removed first.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class RankModelPanel : MonoBehaviour
{
	/// <summary>
	/// Avatar built by setPeopleModel; SetModelVisible toggles its content only while its avatar
	/// exists.
	/// </summary>
	private RotationPlayer playerModel = null;
	private UsData modelData;
	private GameObject mountOrPetGo;
	private GameObject effectGo;
	private GameObject effectGo2;
	private GameObject BodyModel;
	/// <summary>
	/// Model id resolved by setMountOrPetModel; loadMountComplete uses it both as the asset name
	/// inside the bundle and to choose per-model placement and effects.
	/// </summary>
	private string currentModelCid = "";
	private string bodyCid = "";
	private GameObject content;
	public static RankModelPanel instance;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// Clears any earlier preview, then builds a rotating avatar from showData flagged for UI
	/// display; career 3 is placed at y -452, any other career at y -442.
	/// </summary>
	public void setPeopleModel (UsData showData)
	{
		disposeAll ();
		content = UICreate.createGameObject (gameObject, 0, 0, 0);
		content.name = "guys";
		content.transform.localPosition = new Vector3 (196f, -270, 0);
		modelData = showData;
		//是否是人物界面显示
		modelData.IsUI = true;
		playerModel = new RotationPlayer (gameObject, "", modelData);
		playerModel.setLocation (256, modelData.career == 3 ? -452 : -442, -250);
	}

	/// <summary>
	/// Visibility is applied before disposeAll, so it acts on the models about to be replaced; b is
	/// true when type or cid is null or empty.
	/// </summary>
	public void setMountOrPetModel (string type, string cid)
	{
		bool b = (string.IsNullOrEmpty (type) || string.IsNullOrEmpty (cid));
		SetModelVisible (b, true);
		
		disposeAll ();
		string id = cid;
		// Ids starting with 7 are pet config ids and are mapped to a model id through the pet
		// config entry "<cid>.modelID"; any other id is used as the model id directly.
		if (cid.StartsWith ("7"))
			id = JsonUtil.getString (MountEvolutionConfig.getPetConfig (), cid + ".modelID");	//宠物配置文件是70007001，但是模型文件200101，压根不统一的方式
		currentModelCid = id;

		// loadMountComplete runs when the bundle for the resolved id and type path has loaded.
		LoadManager.getInstance ().LoadSceneUnity3d(UrlManager.ModelPath (id, type), loadMountComplete,null,null,null,LoadType.NORMAL);
	}



	/// <summary>
	/// Instantiates the asset named currentModelCid, replacing any earlier mount or pet; if nothing
	/// is instantiated, an alert is shown and no placement or effect loading happens.
	/// </summary>
	void loadMountComplete (LoadParam param)
	{
		Object g = param.assetbundle.Load (currentModelCid, typeof(GameObject));
		if (mountOrPetGo != null)
			Destroy (mountOrPetGo);

		mountOrPetGo = Instantiate (g) as GameObject; 
		if (mountOrPetGo == null) {
			OperateAlert.getInstance().show(LanUtil.getValue("100386"));
			return;
		}


		mountOrPetGo.transform.parent = gameObject.transform;
		int childCount = mountOrPetGo.transform.childCount;
		mountOrPetGo.transform.localScale = Vector3.one;

		mountOrPetGo.transform.localPosition = new Vector3 (260, -445, -500);
		// 210 - 360 gives a y rotation of -150 degrees for the default pose.
		mountOrPetGo.transform.eulerAngles = new Vector3 (10, 210 - 360, 0);
		
		EffectUtil.resetShader (mountOrPetGo.transform);	//使之受到光照
		
		// Two model ids override the default position and rotation; this runs after the shader
		// reset and before the bundle is released.
		if (currentModelCid == "70000002") { //驼鹿
			mountOrPetGo.transform.localPosition = new Vector3 (272, -454, -200);
			mountOrPetGo.transform.eulerAngles = new Vector3 (16, -149f, 10);		//10.9修改，要面对镜头
		} 
		else if (currentModelCid == "600000001") {	//熊猫
			mountOrPetGo.transform.localPosition = new Vector3 (274, -454, -200);
			mountOrPetGo.transform.eulerAngles = new Vector3 (4, -149f, 2.5f);		//2015.10.9修改
		} 

		//销毁模型文件所占资源
		LoadManager.getInstance().removeResource(param.url);

		// Effects exist for three ids only; the effect name is passed as the custom parameter so
		// loadEffectComplete can tell which load finished. Id 600000003 starts two loads, filling
		// effectGo and effectGo2.
		if (currentModelCid == "600000001") {	//熊猫
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath ("GUI_ZQ_xiongMao_EF01", "mounts/effects"), loadEffectComplete,"GUI_ZQ_xiongMao_EF01",null,null,LoadType.NORMAL);
		} else if (currentModelCid == "600000002") {	//羊
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath ("GUI_ZQ_yang_EF02", "mounts/effects"), loadEffectComplete,"GUI_ZQ_yang_EF02",null,null,LoadType.NORMAL);
		} else if (currentModelCid == "600000003") {	//熊
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath ("GUI_ZQ_xiong_EF01", "mounts/effects"), loadEffectComplete,"GUI_ZQ_xiong_EF01",null,null,LoadType.NORMAL);
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath ("GUI_ZQ_xiong_EF02", "mounts/effects"), loadEffectComplete,"GUI_ZQ_xiong_EF02",null,null,LoadType.NORMAL);
		}
	}


	/// <summary>
	/// Attaches the finished effect at zero local offset under a point of the current mountOrPetGo:
	/// the head bone for the yang and xiong EF01 effects, the model root for xiongMao, and
	/// mount_point001 for xiong EF02. If the model or that point is missing, the effect is still
	/// instantiated but stays unparented.
	/// </summary>
	private void loadEffectComplete (LoadParam param)
	{
		string effectCid = param.customParam as string;
		string str;
		Transform point;
		if (effectCid == "GUI_ZQ_yang_EF02") {
			str = "root_renwu/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";

			effectGo = Instantiate (param.assetbundle.Load ("GUI_ZQ_yang_EF02", typeof(GameObject))) as GameObject;
			if (mountOrPetGo != null && effectGo != null) {
				point = mountOrPetGo.transform.Find (str);
				if (point != null) {
					effectGo.transform.parent = point;
					effectGo.transform.localScale = Vector3.one;
					effectGo.transform.localPosition = Vector3.zero;
					effectGo.transform.localRotation = new Quaternion (0, 0, 0, 0);
					effectGo.AddComponent<ParticleScaler> ().particleScale = 0.003125f;
					EffectUtil.resetShader(effectGo.transform);
				}
			}
		} else if (effectCid == "GUI_ZQ_xiongMao_EF01") {
			effectGo = Instantiate (param.assetbundle.Load ("GUI_ZQ_xiongMao_EF01", typeof(GameObject))) as GameObject;
			if (mountOrPetGo != null && effectGo != null) {
				point = mountOrPetGo.transform;
				if (point != null) {
					effectGo.transform.parent = point;
					effectGo.transform.localScale = Vector3.one;
					effectGo.transform.localPosition = Vector3.zero;
					effectGo.transform.localRotation = new Quaternion (0, 0, 0, 0);
					effectGo.AddComponent<ParticleScaler> ().particleScale = 0.003125f;
					EffectUtil.resetShader(effectGo.transform);
				}
			}
		} else if (effectCid == "GUI_ZQ_xiong_EF01") {	//骨骼的
			str = "root_renwu/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";
			effectGo = Instantiate (param.assetbundle.Load ("GUI_ZQ_xiong_EF01", typeof(GameObject))) as GameObject;
			if (mountOrPetGo != null && effectGo != null) {
				point = mountOrPetGo.transform.Find (str);
				if (point != null) {
					effectGo.transform.parent = point;
					effectGo.transform.localScale = Vector3.one;
					effectGo.transform.localPosition = Vector3.zero;
					effectGo.transform.localRotation = new Quaternion (0, 0, 0, 0);
					effectGo.AddComponent<ParticleScaler> ().particleScale = 0.003125f;
					EffectUtil.resetShader(effectGo.transform);
				}
			}
		} else if (effectCid == "GUI_ZQ_xiong_EF02") {	//非骨骼的
			str = "root_renwu/mount_point001";
			effectGo2 = Instantiate (param.assetbundle.Load ("GUI_ZQ_xiong_EF02", typeof(GameObject))) as GameObject;
			if (mountOrPetGo != null && effectGo2 != null) {
				point = mountOrPetGo.transform.Find (str);
				if (point != null) {
					effectGo2.transform.parent = point;
					effectGo2.transform.localScale = Vector3.one;
					effectGo2.transform.localPosition = Vector3.zero;
					effectGo2.transform.localRotation = new Quaternion (0, 0, 0, 0);
					effectGo2.AddComponent<ParticleScaler> ().particleScale = 0.003125f;
					EffectUtil.resetShader(effectGo2.transform);
				}
			}
		}
	}

	/// <summary>
	/// Moves the mount or pet along z, keeping x and y, and sets its Animator action to idle; z of
	/// zero or less, or a missing model, leaves everything unchanged.
	/// </summary>
	public void SetModelPos_Z (int z)
	{
		if (z > 0) {
			if (mountOrPetGo != null) {
				mountOrPetGo.transform.localPosition = new Vector3 (mountOrPetGo.transform.localPosition.x, mountOrPetGo.transform.localPosition.y, z);
				if (mountOrPetGo.GetComponent<Animator> () != null)
					mountOrPetGo.GetComponent<Animator> ().SetInteger ("action", (int)SkeletonAniUtil.SkeletonAnimationState.STATE_IDLE);
			}
		}
	}

	/// <summary>
	/// Shows or hides the avatar content and the mount or pet together; each is skipped when
	/// absent.
	/// </summary>
	public void SetModelVisible (bool visible, bool buttonListVisible = false)
	{
		if (playerModel != null && playerModel.avatar != null)
			playerModel.content.SetActive (visible);
		if (mountOrPetGo != null)
			mountOrPetGo.gameObject.SetActive (visible);
	}

	/// <summary>
	/// Destroys the mount or pet and the avatar container and clears those fields, then has the
	/// avatar destroy itself. Effects already parented under the model are destroyed along with it.
	/// </summary>
	public void disposeAll ()
	{
		if (mountOrPetGo != null) {
			Destroy (mountOrPetGo);
			mountOrPetGo = null;
		}
		if (content != null) {
			Destroy (content);
			content = null;
		}
		if (playerModel != null) {
			playerModel.destroy ();
		}
	}
}
