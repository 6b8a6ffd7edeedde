/*
 * Draws a line model between two players and keeps it aligned every frame. start stores the two
 * ids and loads the asset only the first time; later starts reuse the model. Each frame the line
 * is placed at the owner's point, turned toward the target and stretched along Z by distance/100.
 * over hides it, stops the timer and returns the object to EffectManager. The isOver flag makes
 * over run once per start.
 */
using UnityEngine;
using AssemblyCSharp;

internal class ThunderEffect
{
	private const string LINE = "thunderLine";
	private long ownerId;
	private long targetId;
	private GameObject avatar;

	public void start(long o , long t)
	{
		ownerId = o;
		targetId = t;
		isOver = false;
		load();
	}
	private void load()
	{
		if(avatar == null)
		{
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(LINE,"effects/fight"),loadBodyComplete);
		}
		else
		{
			showAvatar();
		}
	}

	/// <summary>
	/// 加载完成
	/// </summary>
	/// <param name="param">Parameter.</param>
	protected virtual void loadBodyComplete(LoadParam param)
	{
		// noDestroy is set even when over has already run. In that case no model is created and
		// nothing is shown.
		param.noDestroy = true;
		if(isOver)
		{
			return;
		}
		avatar = UnityEngine.Object.Instantiate(param.assetbundle.Load(LINE, typeof(GameObject))) as GameObject;
		showAvatar();
	}

	private bool isOver = false;
	
	/// <summary>
	/// 显示模型
	/// </summary>
	private void showAvatar() 
	{
		avatar.SetActive(true);
		EffectUtil.resetShader(avatar.transform, false, true);
		FrameTimerManager.getInstance ().add (1, 0, frameScript);
	}

	private void frameScript()
	{
		AnimalPlayer owner = ThingUtil.getThingById(ownerId) as AnimalPlayer;
		if(owner == null)
		{
			over();
			return;
		}
		// While the owner is still initializing, the frame is skipped and the timer keeps running.
		if(!owner.isInitComplete)
		{
			return ;
		}
		AnimalPlayer target = ThingUtil.getThingById (targetId) as AnimalPlayer;
		if(target == null)
		{
			over();
			return;
		}
		if(target.isDead)
		{
			over();
			return;
		}

		// Both points shift by the same (0,-100), so the distance is unchanged; for example,
		// points 300 apart give a Z scale of 3.
		Vector2 point1 = owner.currentPoint+ new Vector2(0,-100);
		Vector2 point2 = target.currentPoint+ new Vector2(0,-100);
		float distance = UnityEngine.Vector2.Distance (point1, point2);
		int value = MapConfig.getDirectionByPoint (point1,point2);
		
		UnityEngine.Quaternion target_ration = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, -value, 0)) * Direction2D.RIGHT;
		avatar.transform.rotation = target_ration;
		avatar.transform.localPosition = new UnityEngine.Vector3 (point1.x, 0 , point1.y);
		avatar.transform.localScale = new UnityEngine.Vector3 (1, 1 ,distance / 100); 
	}

	/// <summary>
	/// Detaches and hides the model instead of destroying it, so a later start reuses avatar
	/// without loading again.
	/// </summary>
	public void over()
	{
		if(isOver)
			return;
		if(avatar != null)
		{
			avatar.transform.parent = null;
			avatar.SetActive(false);
		}
		isOver = true;
		FrameTimerManager.getInstance ().remove (frameScript);
		EffectManager.getInstance ().returnThunderEffect (this);
	}

	public void destory()
	{
		
	}
}
