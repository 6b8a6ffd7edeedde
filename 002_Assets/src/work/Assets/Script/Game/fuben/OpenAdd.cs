/*
 * Holds the two sibling objects, content and moveGo, that a function-open effect draws into under
 * one parent. SetActive and Destroy act on both, and subclasses provide SetData and FlyFinish.
 */
using UnityEngine;

public class OpenAdd  {

	protected GameObject parent;
	public GameObject content;
	public GameObject moveGo;

	public OpenAdd (GameObject parent ) {
		this.parent = parent;
		content = UICreate.createGameObject(parent,0,0,0);
		moveGo = UICreate.createGameObject(parent,0,0,0);
	}

	public virtual void SetData(object data)
	{
	}

	public virtual void SetActive(bool state)
	{
		content.gameObject.SetActive(state);
		moveGo.gameObject.SetActive(state);
	}

	public virtual void FlyFinish()
	{
	}

	public void Destroy()
	{
		GameObject.Destroy(content);
		GameObject.Destroy(moveGo);
	}

}
