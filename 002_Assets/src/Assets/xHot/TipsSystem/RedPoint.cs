/*
 * Shows a red-dot sprite while any red point type bound to this GameObject's name is active, and
 * hides the object otherwise. It registers with RedPointManager in Start and unregisters in
 * OnDestroy. UpdateData does nothing before Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class RedPoint : MonoBehaviour {
	private bool isCreated = false;
	public int depth = 1;
	List<int> bindTypeList = new List<int>();
	private UISprite sprRed;
	public void Start(){
		sprRed = UICreate.createUISprite(gameObject, "hongdian", 0, 0);
		RedPointManager.GetInstance().AddRedPoint(this);
		isCreated = true;
		UpdateData();
	}
	public void UpdateData(){
		if(!isCreated)return;
		sprRed.depth = depth;
		bindTypeList = RedPointManager.GetInstance().GetBindList(name);
		UpdateState();
	}
	private void UpdateState(){
		bool isShow = false;
		for(int i=0;i<bindTypeList.Count;i++){
			int type = bindTypeList[i];
			isShow = RedPointManager.GetInstance().IsShow(type);
			if(isShow){
				bool n = gameObject.activeSelf;
				gameObject.SetActive(true);
				return;
			}
		}
		gameObject.SetActive(false);
	}
	public void UpdateState(int type){
		// Types not bound here are ignored. An inactive type triggers a full recheck, because
		// another bound type may still be on.
		if(bindTypeList.IndexOf(type) == -1)return;
		bool isShow = RedPointManager.GetInstance().IsShow(type);
		if(isShow){
			bool n = gameObject.activeSelf;
			gameObject.SetActive(true);
		}
		else UpdateState();
	}
	public void OnDestroy(){
		isCreated = false;
		RedPointManager.GetInstance().RemoveRedPoint(this);
	}
}
