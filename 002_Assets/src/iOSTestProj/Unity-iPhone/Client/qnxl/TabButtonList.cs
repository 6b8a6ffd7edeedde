/*
 * Lays out a row of CustomInlayButtons, one per title, 130 px apart and named by their index.
 * Titles and red-point names may be set before or after OnStart: isCreated decides whether they
 * are applied now or during OnStart. Clicking a button or calling SetSelect puts every button in
 * its normal state and colour, highlights the chosen one and reports its index through onClick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class TabButtonList : BasePanel
{

	private List<string> titles;
	private List<string> redPointNames;

	public List<CustomInlayButton> btnTabList;
	private bool isCreated = false;
	public delegate void Intelegate(int index);
	public Intelegate onClick = null;
	
	/// <summary>
	/// Keeps a SetSelect index given before OnStart so that OnStart can apply it.
	/// </summary>
	private int index = 0;

	protected override void OnStart()
	{
		btnTabList = new List<CustomInlayButton>();
		initUI();

		isCreated = true;
		SetSelect(index);
	}

	private void initUI()
	{
		UpdateTitle();
		if (redPointNames != null)
			UpdateRedPoint();
	}

	public void SetTitles(List<string> titles)
	{
		this.titles = titles;

		if (isCreated)
			UpdateTitle();
	}

	public void SetRedPointNames(List<string> redPointNames)
	{
		this.redPointNames = redPointNames;

		if (isCreated)
			UpdateRedPoint();
	}

	private void UpdateRedPoint()
	{
		for(int i = 0; i < btnTabList.Count; i++)
		{
			// Stops at the shorter of the two lists and skips empty names.
			if (redPointNames.Count <= i)
			{
				break;
			}
			if (String.IsNullOrEmpty(redPointNames[i]))
			{
				continue;
			}
			btnTabList[i].SetRedPointName(redPointNames[i], 1f);
		}
	}

	private void UpdateTitle()
	{
		if(titles == null) return;

		//达到基数, 创建新的按钮
		btnTabList.ForEach(a=> a.gameObject.SetActive(false));
		
		for(int i=0; i<titles.Count; i++) 
		{
			CustomInlayButton btn = null;
			if(btnTabList.Count > i)
			{
				btn = btnTabList[i];
				btn.gameObject.SetActive(true);
			}
			else
			{
				// The name i.ToString() is parsed back by OnClick; x is 130*i+12, so i=2 sits at
				// 272.
				btn = UICreate.createCustomInlayButton(gameObject, i.ToString(), "btn6", "btn5", "", 130 * i + 12, 0, OnClick,"MyUISettings",false);
				btnTabList.Add(btn);
			}


			btn.setText(titles[i], false);
			btn.setTextlabelColor(new Color32(255,255,255,255));

			btn.setSize(131,50);
			btn.setTextEffect(UILabel.Effect.None);
		}
	}

	private void OnClick(GameObject go)
	{
		String name = go.transform.name;
		// The button index comes from the clicked GameObject's name.
		int n = Int32.Parse(name);
		//设置为普通时候的颜色
		index = n;
        btnTabList.ForEach(btn => btn.showNormalState());
        btnTabList.ForEach(btn => btn.setTextlabelColor(new Color32(60, 100, 110, 255)));
        btnTabList[n].showClickState();
        btnTabList[n].setTextlabelColor(new Color32(130, 70, 10, 255));
		
		if(onClick != null)
			onClick(n);
	}

    public void SetSelect(int index)
    {
	    this.index = index;
	    // Before creation only the index is stored.
	    if (!isCreated)
		    return;
	    btnTabList.ForEach(btn => btn.showNormalState());
        btnTabList.ForEach(btn => btn.setTextlabelColor(new Color32(60, 100, 110, 255)));
        btnTabList[index].showClickState();
        btnTabList[index].setTextlabelColor(new Color32(130, 70, 10, 255));
        // The chosen button's initState is also marked as "click".
        btnTabList[index].initState = "click";
        if (onClick != null) onClick(index);
    }

    public CustomInlayButton GetButton(int index)
    {
        return btnTabList[index];
    }
}
