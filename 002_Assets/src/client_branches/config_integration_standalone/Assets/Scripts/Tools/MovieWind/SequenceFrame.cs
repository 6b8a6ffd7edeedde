/*
 * Plays a sprite-sheet animation by shifting the main texture's UV offset across a grid of
 * rowCount by colCount cells. It uses mat when that is set and the renderer's material otherwise.
 * Start sizes the texture to one cell, and play picks the row from animationDic by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SequenceFrame : MonoBehaviour
{
	public int rowCount = 3;
	public int colCount = 4;
	public int fps = 3;
	public bool isLoop = true;
	public bool playAll = false;
	public Material mat;
	private float curTime = 0f;
	private float lastTime = 0f;
	private int curRow = 0;
	private int curCol = 0;
	private bool isEnd = false;
	public Dictionary<string, int> animationDic = new Dictionary<string, int> {};
	
	void Start () 
	{
		if (mat != null)
		{
			mat.SetTextureScale("_MainTex", new Vector2(1.0f / colCount, 1.0f / rowCount));
			mat.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
		}
		else
		{
			renderer.material.SetTextureScale("_MainTex", new Vector2(1.0f / colCount, 1.0f / rowCount));
			renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
		}
	}
	
	void Update () 
	{
		if (isEnd) return;
		
		// Advances one column every 1/fps seconds; fps 3 gives about 0.33 s. Time accumulates only
		// in frames that do not advance. A non-looping run stops at the wrap, leaving the last
		// cell shown, while playAll also moves on to the next row.
		if (curTime >= lastTime + 1f / fps)
		{
			curCol++;
			if (curCol >= colCount)
			{
				curCol = 0;
				if (!isLoop)
				{
					isEnd = true;
					return;
				}
				if (playAll)
				{
					curRow++;
					if (curRow >= rowCount) curRow = 0;
				}
			}
			
			if (mat != null)
				mat.SetTextureOffset("_MainTex", new Vector2(curCol * 1.0f / colCount, curRow * 1.0f / rowCount));
			else
				renderer.material.SetTextureOffset("_MainTex", new Vector2(curCol * 1.0f / colCount, curRow * 1.0f / rowCount));

			lastTime = curTime;
		}
		else
		{
			curTime += Time.deltaTime;
		}
	}
	
	public void play(string name)
	{
		// Throws if the name is not in animationDic.
		curRow = animationDic[name];
	}
}
