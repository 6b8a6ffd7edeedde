/*
 * Keeps one static list per exact Type. getFromPool peeks at the first live entry without taking
 * it out, so the caller must call removeOne itself. returnToPool adds an object unless the list is
 * full or already holds it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 按类型缓存不用的界面对象 (血条, 飘字, 头顶信息): UICreate.destroyByType 放回, 创建时先取
/// </summary>
public class PoolManager
{
	/// <summary>每种类型最多缓存的个数</summary>
	public const int MAX_COUNT = 50;

	/// <summary>
	/// The key is the generic T, not the object's runtime type, so returnToPool and getFromPool
	/// must use the same T.
	/// </summary>
	private static Dictionary<Type, List<MonoBehaviour>> pools = new Dictionary<Type, List<MonoBehaviour>>();

	private static List<MonoBehaviour> getPool(Type type)
	{
		List<MonoBehaviour> pool;
		if (!pools.TryGetValue(type, out pool))
			pools[type] = pool = new List<MonoBehaviour>();
		return pool;
	}

	/// <summary>取一个缓存的对象 (还在池里, 用的人再 removeOne), 没有时 null</summary>
	public static T getFromPool<T>() where T : MonoBehaviour
	{
		List<MonoBehaviour> pool = getPool(typeof(T));
		// Unity's overloaded == reports destroyed objects as null, so entries destroyed while
		// pooled are dropped from the front here.
		while (pool.Count > 0 && pool[0] == null)
			pool.RemoveAt(0);
		return pool.Count > 0 ? pool[0] as T : null;
	}

	public static void removeOne<T>(T obj) where T : MonoBehaviour
	{
		getPool(typeof(T)).Remove(obj);
	}

	/// <summary>放回池里; 池满时 false (调用的人自己销毁)</summary>
	public static bool returnToPool<T>(MonoBehaviour obj)
	{
		List<MonoBehaviour> pool = getPool(typeof(T));
		if (pool.Count >= MAX_COUNT || pool.Contains(obj))
			return false;
		pool.Add(obj);
		return true;
	}
}
