/*
 * Shows a standalone UserPlayer model under a given parent GameObject. init builds a new
 * UserPlayer from the supplied data and starts loading. updateModel, run as the load callback,
 * attaches the avatar to the parent with the stored position, angle and scale, applies the
 * remembered box-collider flag, and fires the caller's callback once. Weapon actions poll on a
 * frame timer until the weapon exists, then attach it to the hand and play the action.
 */
using UnityEngine;
using AssemblyCSharp;

public class ModelPlayer
{
	private GameObject _parent;
	private Vector3 _position;
	private Vector3 _angle;
	private float _scale;
	private int _aciton;
	private UserPlayer playerModel = null;
	private bool isFinishLoad;
	public UsData modelData = null;
	
	public delegate void LoadCallback ();
	
	public LoadCallback _loadCallback = null;
	
	private UsData usData;
	
	private bool _boxEnable = false;
	
	public ModelPlayer ()
	{
	}
	
	public void init (GameObject parent, Vector3 position, Vector3 angle, UsData data, LoadCallback loadCallBack = null, float scale = 1.5f)
	{
		_parent = parent;
		_position = position;
		_angle = angle;
		_scale = scale;
		_loadCallback = loadCallBack;
		
		// The passed data object itself receives the player's space_id and enable_Alpha false.
		modelData = data;
		modelData.space_id = PlayerData.getInstance ().data.space_id;
		isFinishLoad = false;
		
		modelData.enable_Alpha = false;
		
		// Any earlier avatar is destroyed before a new UserPlayer replaces playerModel.
		if (playerModel != null && playerModel.avatar != null) {
			GameObject.Destroy (playerModel.avatar);
		}
		playerModel = new UserPlayer ();
		playerModel.SetDataByModelPlayer (modelData);
		playerModel.loadCallback = new UserPlayer.LoadCallback (updateModel);
		playerModel.loadBody ();
		playerModel.setShadowVisible (false);
	}
	
	public void SetBoxEnabled (bool boxEnable)
	{
		// The flag is stored even without an avatar and applied in updateModel once loading
		// finishes.
		_boxEnable = boxEnable;
		if (Avatar == null)
			return;
		BoxCollider bc = Avatar.GetComponent<BoxCollider> ();
		if (bc)
			bc.enabled = _boxEnable;
	}
	
	private void updateModel ()
	{
		// If the parent was destroyed meanwhile, the loaded avatar is destroyed and the callback
		// never fires.
		if (_parent == null) {
			GameObject.Destroy (Avatar);
			return;
		}
		
		isFinishLoad = true;
		
		playerModel.modelRemoveAllTimeFrame ();
		
		playerModel.setShadowVisible (false);
		playerModel.setPerformanceVisible (3);
		// The avatar takes the parent's layer and the stored placement; scale defaults to 1.5 from
		// init.
		Avatar.layer = _parent.layer;
		Avatar.transform.parent = _parent.transform;
		Avatar.transform.localScale = Vector3.one * _scale;
		Avatar.transform.localPosition = _position;
		Avatar.transform.localEulerAngles = _angle;
		
		SetBoxEnabled (_boxEnable);
		
		// The callback runs at most once per init because it is cleared after use.
		if (_loadCallback != null) {
			_loadCallback ();
			_loadCallback = null;
		}
	}
	
	
	
	public void updateBody (UsData data)
	{
		usData = data;
		// Before loading finishes the data is only stored in usData, and updateModel does not
		// apply it later.
		if (isFinishLoad) {
			updateBody ();
		}
	}
	
	private void check ()
	{
		// The avatar is re-parented with a fixed scale of 100 if it drifted to another parent. It
		// is destroyed if it ended up unparented or under the shared thing root.
		if (Avatar != null && _parent != null && Avatar.transform.parent != _parent.transform) {
			Avatar.transform.parent = _parent.transform;
			Avatar.transform.localScale = new Vector3 (100, 100, 100);
			Avatar.transform.localPosition = _position;
			Avatar.transform.localEulerAngles = _angle;
			playerModel.setShadowVisible (false);
		}
		
		if (Avatar != null && (Avatar.transform.parent == null || Avatar.transform.parent == DataUtils.getThingGo.transform))
			GameObject.Destroy (Avatar);
	}
	
	private void updateBody ()
	{
		if (usData == null)
			return;
		// Alpha is disabled on every update, as in init.
		usData.enable_Alpha = false;
		playerModel.SetDataByModelPlayer (usData);
		playerModel.updateBody ();
	}
	
	public void setActive (bool show)
	{
		if (playerModel != null && playerModel.avatar != null) {
			
			playerModel.avatar.SetActive (show);
		}
	}
	
	public void setAction (int action)
	{
		if (playerModel != null && playerModel.animationControl != null)
			playerModel.animationControl.SetAction (action, 1, false, 1);
	}
	
	public void setActionOnArea (int action)
	{
		if (playerModel != null && playerModel.animationControl != null) {
			playerModel.animationControl.SetAction (action, 1, false, 1);
		}
	}
	
	public void showWeapon (int action)
	{
		_aciton = action;
		// Polls until animationControl and weapon both exist; checkCanPlayWeapon removes itself on
		// the first success.
		FrameTimerManager.getInstance ().add (3, 0, checkCanPlayWeapon, null);
	}
	
	private void checkCanPlayWeapon ()
	{
		if (playerModel != null && playerModel.animationControl != null && playerModel.weapon != null) {
			FrameTimerManager.getInstance ().remove (checkCanPlayWeapon);
			setActionWithWeapen (_aciton);
		}
	}
	
	public void setActionWithWeapen (int action)
	{
		
		if (playerModel != null && playerModel.animationControl != null && playerModel.weapon != null) {
            // The weapon moves under the hand transform with unit scale and zero offset before the
            // action plays; onFrame then makes the model active.
            playerModel.weapon.transform.parent = playerModel._weapon_hand_p;
            playerModel.weapon.transform.localScale = new Vector3 (1f, 1f, 1f);
			playerModel.weapon.transform.localPosition =Vector3.zero;
			playerModel.weapon.transform.localRotation = new Quaternion (0, 0, 0, 0);
			playerModel.animationControl.SetAction (action, 1, false, 1f);
			FrameTimerManager.getInstance ().add (10, 0, onFrame, null);
		}
		
	}
	
	public GameObject Avatar {
		
		// playerModel is null until init runs, so reading Avatar before then throws.
		get { return playerModel.avatar; }
		
	}
	
	public void onFrame ()
	{
		setActive (true);
	}
	
	private void onDelayToAttack ()
	{
		// The timer is removed first, so the weapon action is applied once.
		FrameTimerManager.getInstance ().remove (onDelayToAttack);
		setActionWithWeapen (_aciton);
	}
	
	public GameObject GetWeapen ()
	{
		if (playerModel == null)
			return null;
		return playerModel.weapon;
	}
}
