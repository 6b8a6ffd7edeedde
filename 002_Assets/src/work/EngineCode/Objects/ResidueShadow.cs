/*
 * Spawns afterimage objects for registered target ids. Registering a target starts a single
 * per-frame timer. Each tick, every target whose interval has elapsed gets a ResidueShadowObj
 * built from its residue data, reusing pooled objects when any exist. Each spawned object lives
 * one second of real time while updating its alpha, and is then deactivated and pooled. Targets
 * that can no longer be found are dropped, nothing spawns until the outline shader has loaded, and
 * the timer stops once no targets and no live objects remain.
 */
using System.Collections.Generic;
using UnityEngine;
namespace AssemblyCSharp
{
	class ResidueShadowManager {

		private static ResidueShadowManager _instance;
		private bool isRunning = false;
		private List<ResidueShadowObj> list = new List<ResidueShadowObj>();
		private List<ResidueShadowObj> pools = new List<ResidueShadowObj>();
		
		private Dictionary<long, ResidueShadowData> dic;
		public Shader outShader;
		public static ResidueShadowManager getInstance() {
			if(_instance == null) 
			{
				_instance = new ResidueShadowManager();
			}
			return _instance;
		}
		
		public ResidueShadowManager() {
			dic = new Dictionary<long, ResidueShadowData>();
		}

		public void addResidueShadow(long tid, float interval)
		{
			// Registering an id that is already known only updates its interval and keeps its last
			// shadow time.
			if(!dic.ContainsKey(tid))
			{
				dic[tid] = new ResidueShadowData(tid);
			}

			ResidueShadowData rsd = dic[tid];
			rsd.interval = interval;
			
			if(!isRunning)
			{
				isRunning = true;
				FrameTimerManager.getInstance().add(1, 0, onEnterFrame);
			}

			// A load is requested on every call while the shader is still null; loadShaderComplete
			// keeps only the first shader it assigns.
			if(outShader == null)
			{
				string url = UrlManager.ModelPath("shader","mounts");
				LoadManager.getInstance().LoadSceneUnity3d(url,loadShaderComplete, null, null, null, 2);
			}
		}

		void loadShaderComplete(LoadParam obj)
		{
			if(outShader == null)
			{
				outShader = obj.assetbundle.Load("out_line_inside", typeof(Shader)) as Shader;
			}
		}

		public void removeResidueShadow(long tid)
		{
			if(dic.ContainsKey(tid))
			{
				dic.Remove(tid);
			}
		}

		/// <summary>
		/// Disposes both live and pooled objects and clears the shader, so the next
		/// addResidueShadow restarts the timer and reloads the shader.
		/// </summary>
		public void dispose()
		{
			dic.Clear();
			FrameTimerManager.getInstance().remove(onEnterFrame);
			isRunning = false;

			while(list.Count > 0)
			{
				list[0].dispose();
				list.RemoveAt(0);
			}
			while(pools.Count > 0)
			{
				pools[0].dispose();
				pools.RemoveAt(0);
			}

			outShader = null;
		}

		void onEnterFrame()
		{
			if(outShader == null)return;
			
			// Missing targets are collected here and removed after the loop, because the
			// dictionary cannot change during its foreach.
			List<long> delTarged = new List<long>();
			foreach(KeyValuePair<long, ResidueShadowData> item in dic)
			{
				if(item.Value.canShadow())
				{
					ThingPlayer target = ThingUtil.getThingById(item.Value.targetId);
					if(target == null)
					{
						delTarged.Add(item.Value.targetId);
					}else{
						ResidueShadowObj rso = null;
						AnimationResidueData ad = target.getResidueData();
						if(ad != null)
						{
							// New objects are initialised with copyFrom; pooled ones are
							// reactivated and given fresh data with setResidueData.
							if(pools.Count == 0)
							{
								rso = new ResidueShadowObj();
								rso.copyFrom(ad);
							}else{
								rso = pools[0];
								pools.RemoveAt(0);
								rso.setActive(true);
								rso.setResidueData(ad);
							}

							if(rso != null) list.Add(rso);
						}
					}
				}
			}

			int count = delTarged.Count;
			for(int i=0;i<count;i++)
			{
				dic.Remove(delTarged[i]);
			}

			for(int i=0;i<list.Count;i++)
			{
				// Lifetime is measured with realtimeSinceStartup against bornTime, so it is not
				// affected by time scale.
				if(Time.realtimeSinceStartup - list[i].bornTime >= 1.0f)
				{
					list[i].setActive(false);
					pools.Add(list[i]);
					list.RemoveAt(i);
					i--;
				}else
				{
					list[i].updateAlpha();
				}
			}

			// Both collections must be empty, so live afterimages finish their second even after
			// their targets are removed.
			if(dic.Count == 0 && list.Count == 0)
			{
				isRunning = false;
				FrameTimerManager.getInstance().remove(onEnterFrame);
			}

		}
	}

	class ResidueShadowData
	{
		private long _targetId;
		/// <summary>
		/// The value -1 marks a target never shadowed, so its first canShadow returns true at once.
		/// </summary>
		private float lastShadowTime = -1.0f;
		public float interval;
		private const int MAX_DATA_LENGTH = 10;

		public ResidueShadowData(long tid)
		{
			_targetId = tid;
		}
		public long targetId
		{
			get{return _targetId;}
		}

		public bool canShadow()
		{
			// The time is recorded only on success, and the elapsed time must be strictly greater
			// than interval: with interval 0.1, calls at 5.0, 5.05 and 5.11 return true, false and
			// true.
			if(lastShadowTime == -1 || Time.realtimeSinceStartup-lastShadowTime > interval)
			{
				lastShadowTime = Time.realtimeSinceStartup;
				return true;
			}
			return false;
		}
	}

	public class AnimationResidueData{
		public float time ;
		//animation data
		public int hashName;
		public float normalizedTime;
		public float lastTime = 0.5f;

		public string srcCid;
		public string modelSrc;
		public string category;

		public Vector3 lPos;
		public Quaternion lRot;
		public Vector3 lSca;
		public Vector3 jumpPos;

		public void copyFrom(Transform tf)
		{
			// Position and rotation are taken in world space, while scale is the local scale.
			lPos = new Vector3(tf.position.x, tf.position.y, tf.position.z);
			lRot = new Quaternion(tf.rotation.x, tf.rotation.y, tf.rotation.z, tf.rotation.w);
			lSca = new Vector3(tf.localScale.x, tf.localScale.y, tf.localScale.z);
		}
	}
}
