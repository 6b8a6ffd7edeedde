using UnityEngine;

/// <summary>
/// 飘字的曲线移动: 延迟 delay 秒后, 在 time 秒内以初速 (vx, vy)、加速度 (ax, ay) 移动; 走完即移除自己
/// </summary>
public class MoveCurveEffect : MonoBehaviour {
	public float vx;
	public float vy;
	public float ax;
	public float ay;
	public float time;
	public float delay;
	private float passTime = 0;

	void Update() {
		// Positions are taken at times clamped into [0, time], so each frame's steps add up
		// exactly to vx·t + ax·t²/2 over the whole move.
		float t0 = Mathf.Clamp(passTime - delay, 0, time);
		passTime += Time.deltaTime;
		float t1 = Mathf.Clamp(passTime - delay, 0, time);
		float dx = vx * (t1 - t0) + ax * (t1 * t1 - t0 * t0) / 2;
		float dy = vy * (t1 - t0) + ay * (t1 * t1 - t0 * t0) / 2;
		transform.localPosition += new Vector3(dx, dy, 0);
		if (passTime >= delay + time)
			Destroy(this);
	}
}
