/*
 * Keeps a registry of guide tip views and, whenever asked, leaves only one of the currently active
 * ones visible: the one with the lowest sort value, with ties going to the earliest registered.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideTipsManager
{
	private List<GuideTipsView> tipsViewList;

	private static GuideTipsManager instance;

	public GuideTipsManager()
	{
		tipsViewList = new List<GuideTipsView>();
	}

	public static GuideTipsManager GetInstance()
	{
		if(instance == null) instance = new GuideTipsManager();
		return instance;
	}

	public void Add(GuideTipsView tipsView)
	{
		tipsViewList.Add(tipsView); 
	} 

	public void Remove(GuideTipsView tipsView)
	{
		tipsViewList.Remove(tipsView);
	}

	public void UpdateState()
	{
		List<GuideTipsView> openTips = tipsViewList.FindAll(t => t.gameObject.activeInHierarchy); 
		if(openTips == null || openTips.Count == 0) return;
		GuideTipsView tips = openTips[0];
		for(int i = 1; i < openTips.Count; i++)
		{
			if(tips.sort > openTips[i].sort) tips = openTips[i];
		}
		openTips.ForEach(t =>
        {
            bool isOpen = t == tips;
            // Every listed view is already active, so this only deactivates the losers; each
            // deactivation fires that view's OnDisable, which re-enters UpdateState and picks the
            // same winner.
            if(t.gameObject.activeSelf != isOpen)
                t.gameObject.SetActive(isOpen);
		});
	}
}
