/*
 * Tip views register with GuideTipsManager on Start and unregister on destroy, asking it to
 * recompute on every enable, disable and destruction; the SORT constants are priorities, with
 * lower values winning.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideTipsView:MonoBehaviour
{
	public const int SORT_STRONGER = 1;
	public const int SORT_DOWNLOAD = 2;
	public const int SORT_TASK = 3;
	public const int SORT_DAILY = 4;

	public int sort;

	public void Start()
	{
		GuideTipsManager.GetInstance().Add(this);
		GuideTipsManager.GetInstance().UpdateState();
	}

	/// <summary>
	/// On first activation Unity calls OnEnable before Start, so this view is not registered yet;
	/// Start repeats the update after adding it.
	/// </summary>
	public void OnEnable()
	{
		GuideTipsManager.GetInstance().UpdateState();
	}

	public void OnDisable()
	{
		GuideTipsManager.GetInstance().UpdateState();
	}

	public void OnDestroy()
	{
		GuideTipsManager.GetInstance().Remove(this);
		GuideTipsManager.GetInstance().UpdateState();
	}
}
