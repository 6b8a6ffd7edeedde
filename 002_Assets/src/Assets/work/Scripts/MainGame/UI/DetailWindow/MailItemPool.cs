/*
 * A static pool of mail row objects. getMailPrefabs creates the container under the window UI root
 * and the list on first use. It then returns the oldest pooled object, reactivated and detached,
 * or else a new object carrying MailItemPrb. PoolObject hides an object and parks it under the
 * container, so it relies on getMailPrefabs having run once.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;

public class MailItemPool : MonoBehaviour
{
	public GameObject Mail;
	
	public static MailItemPool instance;
	
	public static MailItemPrb MailPrefabs;
	private static List<GameObject> pooledObjects;
	protected static GameObject containerObject;
	
	public static bool isHaveCreate = false;
	
	public static GameObject getMailPrefabs()
	{
		// 对象池的初始化
		if(pooledObjects == null)
		{
			isHaveCreate = true;
			containerObject = new GameObject("MailItemPool");
			containerObject.transform.parent = DataUtils.getWindowUIGo.transform;
			pooledObjects = new List<GameObject>();
		}
		
		// 在对象池中取出物体并且返回
		if (pooledObjects.Count > 0)
		{
			// Objects are taken from the front and added at the back, so they come back out in the
			// order they were pooled.
			GameObject obj = pooledObjects[0];
			pooledObjects.RemoveAt(0);
			obj.transform.parent=null;
			obj.SetActive(true);
			return obj;
		}
		// 如果对象池中没有可用物体，则实例化一个新的对象返回
		else
		{
			GameObject g=new GameObject();
			MailPrefabs=g.AddComponent<MailItemPrb>();
			return MailPrefabs.gameObject;
		}
	}
	
	// 反收回对象池操作
	public static void PoolObject (GameObject obj)
	{
		obj.SetActive(false);
		obj.transform.parent = containerObject.transform;
		pooledObjects.Add(obj);
	}
}
