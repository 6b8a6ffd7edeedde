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

	public virtual void dispose ()
	{
		Destroy (gameObject);
	}
}
