/*
 * Forwards lock changes to registered windows. A window registered with a nonzero packType is the
 * single handler for that type, and a later one replaces it. Windows registered with type 0 go
 * into a set. addLock calls the handler for the given type and then every window in the set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ToolLockManager {
	private Dictionary<int, IToolLock> locks;
	private Hashtable others;

	public ToolLockManager() {
		this.locks = new Dictionary<int, IToolLock> ();
		this.others = new Hashtable ();
	}

	public void registerLock(IToolLock lockWindow, int packType = 0) {
		if (packType != 0) {
			locks[packType] = lockWindow;
		} else {
			// The window is stored as both key and value, so registering it twice keeps one entry.
			if(!others.Contains(lockWindow))others.Add(lockWindow, lockWindow);
		}
	}

	public void removeLock(IToolLock lockWindow) {
		// Windows in the set are found first; otherwise the typed handlers are searched for the
		// first key that maps to this window.
		if (others.Contains (lockWindow)) {
			others.Remove (lockWindow);
		} else {
			int index = -1;
			foreach (int key in locks.Keys) {
				if (locks[key] == lockWindow) {
					index = key;
					break;
				}
			}
			if (index >= 0) {
				locks.Remove(index);
			}
		}
	}

	public void addLock(int index, bool isLock, int packType) {
		// A negative index is ignored and no window is called.
		if (index < 0)
			return;

		IToolLock itl;
		locks.TryGetValue(packType, out itl);
		if (itl != null) {
			itl.toolLock(index, isLock);
		}

		foreach (IToolLock other in others.Values) {
			other.toolLock(index, isLock);
		}
	}
}
