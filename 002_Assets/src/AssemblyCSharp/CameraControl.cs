using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>The main camera's script: keeps the camera where it was from the target it follows.</summary>
	public class CameraControl : MonoBehaviour
	{
		private static CameraControl instance;
		public bool isChangeScene;
		private Transform target;
		private Vector3 offset;

		public static CameraControl Instance
		{
			get
			{
				if (instance == null) instance = GameWorld.main_camera.gameObject.AddComponent<CameraControl>();
				return instance;
			}
		}

		public void SetFollowTarget(Transform target)
		{
			this.target = target;
			offset = transform.position - target.position;
		}

		/// <summary>A new map: the camera goes to its target at once.</summary>
		public void init()
		{
			isChangeScene = false;
			LateUpdate();
		}

		void LateUpdate()
		{
			if (target != null) transform.position = target.position + offset;
		}
	}
}
