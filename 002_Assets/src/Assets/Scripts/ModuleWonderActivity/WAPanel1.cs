using UnityEngine;

/// <summary>
/// 精彩活动 (1002/1003/1006/1007 类): 时间, 说明, 各档奖励 — WAPanel2 不带进度条
/// </summary>
public class WAPanel1 : WAPanel2 {

	public new void CreateSubviews() {
		base.CreateSubviews();
		GetComponentInChildren<ProgressBar>().gameObject.SetActive(false);
	}
}
