using UnityEngine;

/// <summary>
/// 面板基类: 挂到 GameObject 上后, Start 时由 OnStart 建子控件, 每帧调 onFrame, dispose 时销毁
/// </summary>
public class BasePanel : MonoBehaviour
{
	public int depth;					//子控件以此为基准深度
	public float px;					//setLocation 设的坐标
	public float py;
	public float pz;

	public virtual string panelName { get; set; }

	void Start ()
	{
		OnStart ();
	}

	void Update ()
	{
		onFrame ();
	}

	protected virtual void OnStart ()
	{
	}

	public virtual void onFrame ()
	{
	}

	public virtual void setData (object data)
	{
	}

	public virtual int getHeight ()
	{
		return 0;
	}

	public void setLocation (float x, float y, float z = 0)
	{
		px = x;
		py = y;
		pz = z;
		transform.localPosition = new Vector3 (x, y, z);
	}

	//福利窗口的页: 层次基准取福利窗口的层
	public void setPanels ()
	{
		depth = AssemblyCSharp.WelfareWindow.depth;
	}

	//挂到 p 下的 pos 处并马上建好界面 (之后 Initdata 就能填数据), 不再由 Start 重建
	public void createUI (GameObject p, Vector3 pos)
	{
		transform.parent = p.transform;
		transform.localPosition = pos;
		OnStart ();
		enabled = false;
	}

	public virtual void dispose ()
	{
		Destroy (gameObject);
	}
}
