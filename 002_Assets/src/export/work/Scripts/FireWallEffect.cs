/*
 * Scene effect that, once its asset bundle has loaded, instantiates the prefab named by
 * data.srcCid with a fixed rotation, flattened scale and fixed world position, then resets its
 * shaders.
 */
using UnityEngine;

namespace AssemblyCSharp
{
public class FireWallEffect : SceneEffect {
	public override void loadBodyComplete(LoadParam param){
		if(!isLoading) return;
		isLoading = false;
		_avatar = GameObject.Instantiate( param.assetbundle.Load(data.srcCid,typeof(GameObject)) ) as GameObject;
		avatar.transform.Rotate(new Vector3(33.8f,-30f,178.7f));
		avatar.transform.localScale = new Vector3(1f,1f,0.3f);
		avatar.transform.position = new Vector3(1010f,620f,-689.8f);
		_avatar.name = data.roleId.ToString();
		EffectUtil.resetShader(_avatar.transform);
	}
}
}
