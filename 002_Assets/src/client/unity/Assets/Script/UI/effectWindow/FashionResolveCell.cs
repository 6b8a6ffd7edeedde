/*
 * FashionResolveCell is a toggleable icon cell. Its GameObject name is the fashion id, and it
 * reports each select or deselect with signed exp to FashionResolve.m_OnClickSelect.
 * RotationPlayer builds a player model under a parent and turns it around Y by touch or mouse drag
 * in an Update that it registers with FrameTimerManager, and destroy unregisters it. For the cell,
 * Init first looks up the info, then builds the collider and icon, and cells that found info start
 * selected.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class FashionResolveCell : MonoBehaviour {
		private bool m_isSelect = false;
		
		private ToolImage icon;
		UISprite Selected;
		
		FashionVO m_info = null;
		
		
		protected BoxCollider bgCollider;
		public void Init(string v){
			// Only a non-empty v triggers the lookup; v is parsed as the item count, so text that
			// is not a number makes int.Parse throw.
			if(""!=v&&!string.IsNullOrEmpty(v)){
				// The GameObject's name serves as the fashion id for the lookup.
				string fashionId = name;
				m_info = FashionManager.GetInstance().ReturnFashionVo(fashionId);
				
				m_info.counts = int.Parse(v);
			}
			createInfo();
			initData();
			
		}
		
		private void createInfo(){
			// The collider and click listeners are added only once, on the first createInfo call.
			if(bgCollider == null){
				bgCollider = gameObject.AddComponent<BoxCollider>();
				bgCollider.isTrigger = true;
				bgCollider.size = new Vector3(92,95,0);
				UIEventListener listener = UIEventListener.Get(gameObject);
				listener.onClick = onAllClick;
				// Each click toggles selection and also plays the tab sound.
				listener.onClick += onPlayerSoundClick;
			}
			transform.localScale = Vector3.one;
			Selected = UICreate.createUISprite(gameObject,"frame_xuanzhong",-10,0,null,null);
			Selected.gameObject.SetActive(false);
			Selected.SetDimensions(102,102);
			Selected.depth = 10;
			
			
			GameObject iconGo = UICreate.createGameObject(gameObject, -10, 0, 0);
			icon = iconGo.AddComponent<ToolImage>();
			icon.setPackImageDepth(3);
			icon.isBindImageShow = false;
			icon.showItemCount = true;
		}
		
		private void onAllClick(GameObject go){
			SetSelectState(!m_isSelect);
		}
		public void onPlayerSoundClick(GameObject go){
			AudioUtil.biaoqianClickBtnSound();
		}
		
		private void SetSelectState(bool isSelected){
			// Returns early when the state does not change or when there is no info, so repeated
			// calls fire no duplicate callbacks and cells without info never toggle.
			if(m_isSelect == isSelected) return;	
			if(m_info==null){
				return;
			}
			m_isSelect = isSelected;
			Selected.gameObject.SetActive(isSelected);
			if(FashionResolve.m_OnClickSelect!=null){
				if(m_info!=null){
					if(isSelected){
						// Exp is positive on select and negated on deselect, so a listener that
						// sums the values keeps a net total: with m_exl 50, selecting gives +50,
						// deselecting gives -50, and the net is 0.
						FashionResolve.m_OnClickSelect(m_isSelect, m_info.id, m_info.m_exl,(int)m_info.counts);
						
					}else{
						FashionResolve.m_OnClickSelect(m_isSelect, m_info.id, -m_info.m_exl,(int)m_info.counts);
					}
				}
			}
			
		}
		private void initData(){
			
			if(m_info!= null){
				
				icon.Value = m_info;
				
				// A cell with info starts selected, which fires the callback once with positive
				// exp.
				SetSelectState(true);
			}
		}
	}
	
	//-----------------------------旋转人物模型-----------------------
	public class RotationPlayer{
		public GameObject content = null;
		private GameObject _parent = null;
		private ModelPlayer playerModel = null;
		/// <summary>
		/// Y angle in degrees; it starts at 170 and moves 5 per frame while dragging.
		/// </summary>
		private int rotationY = 170;
		protected BoxCollider boxCollider;
		private UsData modelData;
		public Vector3 colliderCenter = new Vector3(0, 150, -10);//碰撞盒的位置 
		
		public RotationPlayer (GameObject parent, string url = "", UsData usData = null, object obj = null, ModelPlayer.LoadCallback loadCallBack = null){
			_parent = parent;
			
			// Both fields are null when the constructor starts, so the container and the model are
			// created on every construction.
			if(content == null){
				content = UICreate.createGameObject(_parent, 0, 0, 0);
				content.name = "rotationPlayer";
			}
			modelData = usData;
			if(playerModel == null){
				// Without usData, the model data is built from the local player's data.
				if(usData == null){
					modelData = new UsData();
					modelData.occCareer = PlayerData.getInstance().data.occCareer;
					modelData.cid = PlayerData.getInstance().data.cid;
					modelData.srcCid = PlayerData.getInstance().data.srcCid;
					modelData.category = PlayerData.getInstance().data.category;
					modelData.nickname = "";
					modelData.hp = 1;
					modelData.kind = AnKind.USER;
					modelData.fashionList = PlayerData.getInstance().data.fashionList;
					modelData.isShowFahion = PlayerData.getInstance().data.isShowFahion;
					modelData.equipList = PlayerData.getInstance().data.equipList;
					modelData.talismanId = PlayerData.getInstance().data.talismanId;
					modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
					modelData.IsUI = true;
					modelData.dir = 0;
					modelData.GangGas = PlayerData.getInstance().data.GangGas;
					
					playerModel = new ModelPlayer();
					playerModel.init(content, Vector3.zero, new Vector3(0, rotationY, 0), modelData, loadCallBack, 1.5f);
					// The model stays hidden and its box disabled until the end of the
					// constructor, where it gets the Stand action and is made visible.
					playerModel.setActive(false);
					playerModel.SetBoxEnabled(false);
				}else{
					playerModel = new ModelPlayer();
					playerModel.init(content, Vector3.zero, new Vector3(0, rotationY, 0), usData, loadCallBack, 1.5f);
					playerModel.setActive(false);
					playerModel.SetBoxEnabled(false);
				}
			}
			
			
			boxCollider = NGUITools.AddWidgetCollider(content);
			boxCollider.center = colliderCenter;
			boxCollider.isTrigger = true;
			boxCollider.size = new Vector3 (300, 350, 300);
			
			// Registers Update with the frame timer; destroy removes it.
			FrameTimerManager.getInstance().add(0, 0, Update);
			playerModel.setAction(GlobalAnimation.Stand); 
			playerModel.setActive(true);
		}
		/// <summary>
		/// Overwrites fields of the existing modelData, including the wing fields the constructor
		/// does not set, then rebuilds the body.
		/// </summary>
		public void updateModel(UsData data){
			modelData.cid = data.cid;
			modelData.occCareer = data.occCareer;
			modelData.srcCid = data.srcCid;
			modelData.category = data.category;
			modelData.nickname = "";
			modelData.hp = 1;
			modelData.kind = AnKind.USER;
			modelData.fashionList = data.fashionList;
			modelData.isShowFahion = data.isShowFahion;
			modelData.equipList = data.equipList;
			modelData.wingId = data.wingId;
			modelData.wingLvl = data.wingLvl;
			modelData.IsUI = true;
			modelData.talismanId = data.talismanId;
			modelData.talismanGrade = data.talismanGrade;
			modelData.GangGas = data.GangGas;
			playerModel.updateBody(modelData);
		}
		public void changeBody(){
			if(modelData != null){
				
				modelData.cid = PlayerData.getInstance().data.cid;
				modelData.srcCid = PlayerData.getInstance().data.srcCid;
				modelData.category = PlayerData.getInstance().data.category;
				modelData.occCareer = PlayerData.getInstance().data.occCareer;
				modelData.nickname = "";
				modelData.hp = 1;
				modelData.kind = AnKind.USER;
				modelData.fashionList = PlayerData.getInstance().data.fashionList;
				modelData.equipList = PlayerData.getInstance().data.equipList;
				modelData.wingId = PlayerData.getInstance().data.wingId;
				modelData.wingLvl = PlayerData.getInstance().data.wingLvl;
				modelData.talismanId = PlayerData.getInstance().data.talismanId;
				modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
				modelData.GangGas = PlayerData.getInstance().data.GangGas;
				modelData.IsUI = true;
				
				playerModel.updateBody(modelData);
			}
		}
		/// <summary>
		/// Previews a given fashion list on the local player's body. When isShowWind is false, it
		/// copies the equip dictionary and removes the wing part, so the player's own dictionary is
		/// left unchanged.
		/// </summary>
		public void previewBody(Dictionary<int,FashionVO> fashionList,bool isShowWind=true){
			modelData.cid = PlayerData.getInstance().data.cid;
			modelData.srcCid = PlayerData.getInstance().data.srcCid;
			modelData.category = PlayerData.getInstance().data.category;
			modelData.occCareer = PlayerData.getInstance().data.occCareer;
			modelData.nickname = "";
			modelData.hp = 1;
			modelData.kind = AnKind.USER;
			
			modelData.fashionList =fashionList;
			
			if(isShowWind){
				modelData.equipList = PlayerData.getInstance().data.equipList;

			}else{
				modelData.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList);
				if(modelData.equipList.ContainsKey(ToolUtil.PART_WING)){
					modelData.equipList.Remove(ToolUtil.PART_WING);
				}
			}
				
			
			
			modelData.talismanId = PlayerData.getInstance().data.talismanId;
			modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
			modelData.isShowFahion = true;
			modelData.IsUI = true;
			
			modelData.dir = 0;
			// rotationY resets to 170, but the avatar transform only takes it on the next drag
			// frame.
			rotationY = 170;
			playerModel.updateBody(modelData);
		}
		RaycastHit hit;//射线
		bool hitPlayer = false;
		void RayControl()
		{
			if (UICamera.mainCamera != null)
			{
				Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
				// Rays reach 100 units; a miss leaves hitPlayer at its previous value.
				if (Physics.Raycast(ray, out hit, 100))
				{
					if (hit.collider != null
					    && ((_parent != null && hit.transform != null && hit.transform.parent != null && hit.transform.parent.name == _parent.name)|| hit.collider.gameObject == content.gameObject ))
					{
						hitPlayer = true;
					}else{
						hitPlayer = false;
					}
				}
			}
		}
		float newx;
		Touch tTouch;
		private void Update(){
			// Only the first touch is read: Began raycasts, Moved rotates while hitPlayer holds,
			// and Ended clears it.
			if (Input.touchCount > 0)
			{
				tTouch = Input.GetTouch(0);
				if (tTouch.phase == TouchPhase.Began)
				{
					RayControl();
				}
				else if (hitPlayer  && tTouch.phase == TouchPhase.Moved)
				{
					newx = tTouch.deltaPosition.x;
					// A leftward drag adds 5 and a rightward drag subtracts 5, with wrap-around:
					// 360 goes to 365 and then resets to 0, and 0 goes to -5 and then resets to
					// 360.
					if (newx < 0)
					{
						rotationY += 5;
						if (rotationY > 360){
							rotationY = 0;
						}
						
					}
					else if (newx > 0)
					{
						rotationY -= 5;
						if (rotationY < 0){
							rotationY = 360;
						}
						
					}
					avatar.transform.localEulerAngles = new Vector3(0, rotationY, 0);
				}
				else if(hitPlayer && tTouch.phase == TouchPhase.Ended){				
					hitPlayer = false;
				}
			}
			if (Input.GetMouseButtonDown(0))
				RayControl();
			
			// With the mouse, hitPlayer is not cleared on release; it changes only at the next
			// press raycast. Mouse X uses the same direction mapping as touch.
			if(hitPlayer && Input.GetMouseButton(0))
			{
				float mouseMove = Input.GetAxis("Mouse X");
				if(mouseMove > 0)
				{
					rotationY -= 5;
					if (rotationY < 0){
						rotationY = 360;
					}
				}
				else if(mouseMove < 0)
				{
					rotationY += 5;
					if (rotationY > 360){
						rotationY = 0;
					}
				}
				
				if (avatar != null)
				{
					avatar.transform.localEulerAngles = new Vector3(0, rotationY, 0);
				}
			}
			
			
		}
		public void rotationRole(int angle){
			// Adds angle to the avatar's current Y angle without updating rotationY, so the next
			// drag sets the angle again from rotationY.
			avatar.transform.localEulerAngles = new Vector3(0, angle+avatar.transform.localEulerAngles.y, 0);
		}
		
		public GameObject avatar{
			get{
				return playerModel.Avatar;
			}
		}
		public void setAvatarSize(float x, float y, float z){
			if(avatar != null){
				avatar.transform.localScale =new Vector3(x, y, z);
			}
		}
		
		public void setColliderSize(float w, float h){
			// The depth is set to 0, unlike the constructor's 300.
			boxCollider.size = new Vector3(w, h, 0);
		}
		public void setColliderCenter(float x, float y, float z=0){
			colliderCenter = new Vector3(x, y, z);
			boxCollider.center = colliderCenter;
		}
		public void setLocation(float x, float y, float z = 0){
			content.transform.localPosition = new Vector3(x,y,z);
			content.transform.localEulerAngles = new Vector3(0, 0, 0);
		}
		public void setLocalScale(float x, float y, float z){
			content.transform.localScale =new Vector3(x, y, z);
		}
		
		public void SetVisible(bool b){
			content.gameObject.SetActive(b);
		}
		public void SetEulerAngles(Vector3 v3){
			content.transform.localEulerAngles = v3;
		}
		
		/// <summary>
		/// Unregisters Update first, then destroys the avatar and the content container.
		/// </summary>
		public void destroy(){
			FrameTimerManager.getInstance().remove(Update);
			if(playerModel!=null){
				if(playerModel.Avatar != null){
					GameObject.Destroy(playerModel.Avatar);
				}
			}
			if(content != null)GameObject.Destroy(content.gameObject);
		}
		
		public ModelPlayer getPlayerModel(){
			return playerModel;
		}
	}
}
