// Stand-in for the Unity engine: the engine's own state (live objects, assets, scenes), the life cycle of scripts
// (Awake, OnEnable, Start, OnDisable, OnDestroy), deferred destruction, scene loading and the frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		const double Eps = 1e-6;

		// Scene objects (DontDestroyOnLoad ones included) and asset objects, in creation order.
		internal static readonly List<GameObject> s_SceneObjects = new List<GameObject>();
		internal static readonly List<GameObject> s_AssetObjects = new List<GameObject>();
		// Scripts of scene objects, in creation order; the frame loop walks this list.
		internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, double>> s_DestroyQueue = new List<KeyValuePair<Object, double>>();
		static bool s_Dirty;

		internal static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> s_Resources = new Dictionary<string, Object>();
		internal static string s_ActiveScene = "";
		static string s_PendingLoad;       // Application.LoadLevel inside a frame: loads at the frame's end
		static string s_QueuedLoad;        // a load asked for while another one runs
		internal static readonly List<AsyncOperation> s_AsyncLoads = new List<AsyncOperation>();

		internal static bool s_Building;   // a scene builder is running: nothing is awakened
		internal static bool s_Loading;
		internal static bool s_InFrame;

		static readonly Dictionary<Type, RequireComponent[]> s_Requirements = new Dictionary<Type, RequireComponent[]>();

		// ---- registration ----

		internal static void RegisterGameObject(GameObject go)
		{
			(go.m_IsAsset ? s_AssetObjects : s_SceneObjects).Add(go);
		}

		// A component was just put on an object (AddComponent); clones are tracked by TrackComponent only.
		internal static void ComponentAdded(Component c)
		{
			TrackComponent(c);
			if (c is MonoBehaviour mb)
				RefreshBehaviour(mb);
		}

		internal static void TrackComponent(Component c)
		{
			if (c is MonoBehaviour mb && !c.m_GameObject.m_IsAsset)
			{
				mb.m_Messages = Messages.Table(mb.GetType());
				s_Behaviours.Add(mb);
			}
		}

		internal static RequireComponent[] GetRequirements(Type type)
		{
			if (!s_Requirements.TryGetValue(type, out RequireComponent[] r))
			{
				r = (RequireComponent[])type.GetCustomAttributes(typeof(RequireComponent), true);
				s_Requirements[type] = r;
			}
			return r;
		}

		// ---- life cycle ----

		static bool CanRun(GameObject go)
		{
			return !s_Building && go != null && !go.m_IsAsset && !go.m_Destroyed && !go.m_BeingDestroyed;
		}

		// Brings every script of the object and its children in line with their active and enabled state.
		internal static void RefreshTree(GameObject go)
		{
			if (!CanRun(go))
				return;
			Refresh(go);
			var children = go.m_Transform.m_Children;
			if (children.Count == 0)
				return;
			foreach (Transform child in children.ToArray())
				if (child.m_Parent == go.m_Transform)
					RefreshTree(child.m_GameObject);
		}

		static void Refresh(GameObject go)
		{
			var comps = go.m_Components;
			for (int i = 0; i < comps.Count; i++)
			{
				if (comps[i] is MonoBehaviour mb)
				{
					RefreshBehaviour(mb);
					if (!CanRun(go))
						return;
				}
			}
		}

		// Awake when the object is first active, OnEnable/OnDisable as (active and enabled) changes.
		internal static void RefreshBehaviour(MonoBehaviour mb)
		{
			GameObject go = mb.m_GameObject;
			if (mb.m_Destroyed || !CanRun(go))
				return;
			if (mb.m_Messages == null)
				mb.m_Messages = Messages.Table(mb.GetType());
			bool active = go.activeInHierarchy;
			if (active && !mb.m_Awoken)
			{
				mb.m_Awoken = true;
				if (mb.m_Messages.Awake != null)
				{
					Messages.Run(mb, mb.m_Messages.Awake);
					if (mb.m_Destroyed || !CanRun(go))
						return;
					active = go.activeInHierarchy;
				}
			}
			if (!active)
				Scheduler.StopAllCoroutines(mb);
			bool want = active && mb.m_Enabled;
			if (want && !mb.m_Live)
			{
				mb.m_Live = true;
				if (!mb.m_Started && !mb.m_StartQueued)
				{
					mb.m_StartQueued = true;
					s_PendingStart.Add(mb);
				}
				if (mb.m_Messages.OnEnable != null)
					Messages.Run(mb, mb.m_Messages.OnEnable);
			}
			else if (!want && mb.m_Live)
			{
				mb.m_Live = false;
				if (mb.m_Messages.OnDisable != null)
					Messages.Run(mb, mb.m_Messages.OnDisable);
			}
		}

		// After a scene builder: Awake for every script of an active object, then OnEnable for the enabled ones.
		static void AwakenAll()
		{
			int count = s_Behaviours.Count;
			for (int i = 0; i < count && i < s_Behaviours.Count; i++)
			{
				MonoBehaviour mb = s_Behaviours[i];
				GameObject go = mb.m_GameObject;
				if (mb.m_Awoken || mb.m_Destroyed || !CanRun(go) || !go.activeInHierarchy)
					continue;
				mb.m_Awoken = true;
				if (mb.m_Messages.Awake != null)
					Messages.Run(mb, mb.m_Messages.Awake);
			}
			for (int i = 0; i < s_Behaviours.Count; i++)
				RefreshBehaviour(s_Behaviours[i]);
		}

		// Start, once, for scripts that are live and have not started; before their first FixedUpdate/Update.
		static void RunStarts()
		{
			for (int round = 0; round < 100 && s_PendingStart.Count > 0; round++)
			{
				var list = s_PendingStart.ToArray();
				s_PendingStart.Clear();
				bool any = false;
				foreach (MonoBehaviour mb in list)
				{
					if (mb.m_Destroyed || mb.m_Started)
					{
						mb.m_StartQueued = false;
						continue;
					}
					if (!mb.m_Live)
					{
						s_PendingStart.Add(mb);   // Start waits until the script is first enabled
						continue;
					}
					mb.m_Started = true;
					mb.m_StartQueued = false;
					any = true;
					if (mb.m_Messages.Start != null)
						Messages.Run(mb, mb.m_Messages.Start);
				}
				if (!any)
					break;
			}
		}

		// ---- destruction ----

		internal static void ScheduleDestroy(Object obj, float t)
		{
			s_DestroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + Math.Max(0f, t)));
		}

		static void ProcessDestroys()
		{
			for (int round = 0; round < 100 && s_DestroyQueue.Count > 0; round++)
			{
				double now = Time.s_Time;
				List<Object> due = null;
				for (int i = 0; i < s_DestroyQueue.Count; i++)
				{
					if (s_DestroyQueue[i].Value <= now + Eps)
					{
						(due ??= new List<Object>()).Add(s_DestroyQueue[i].Key);
					}
				}
				if (due == null)
					return;
				s_DestroyQueue.RemoveAll(p => p.Value <= now + Eps);
				foreach (Object o in due)
					DestroyNow(o);
			}
		}

		static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.m_Destroyed)
				return;
			switch (obj)
			{
				case GameObject go:
					DestroyGameObject(go);
					break;
				case Transform _:
					break;  // Unity refuses to destroy a Transform on its own
				case Component c:
					DestroyComponent(c);
					break;
				default:
					obj.m_Destroyed = true;
					break;
			}
		}

		static void Collect(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform child in go.m_Transform.m_Children)
				Collect(child.m_GameObject, all);
		}

		static void DestroyGameObject(GameObject go)
		{
			if (go.m_BeingDestroyed)
				return;
			var all = new List<GameObject>();
			Collect(go, all);
			foreach (GameObject g in all)
				g.m_BeingDestroyed = true;
			try
			{
				if (!go.m_IsAsset)
				{
					foreach (GameObject g in all)
						foreach (Component c in g.m_Components.ToArray())
							if (c is MonoBehaviour mb && mb.m_Live && !mb.m_Destroyed)
							{
								mb.m_Live = false;
								if (mb.m_Messages?.OnDisable != null)
									Messages.Run(mb, mb.m_Messages.OnDisable);
							}
					foreach (GameObject g in all)
						foreach (Component c in g.m_Components.ToArray())
							if (c is MonoBehaviour mb && mb.m_Awoken && !mb.m_Destroyed && mb.m_Messages?.OnDestroy != null)
								mb.m_Messages.OnDestroy(mb);
				}
			}
			finally
			{
				Transform parent = go.m_Transform.m_Parent;
				if (parent != null)
					parent.m_Children.Remove(go.m_Transform);
				foreach (GameObject g in all)
				{
					foreach (Component c in g.m_Components)
					{
						c.m_Destroyed = true;
						if (c is MonoBehaviour mb)
						{
							mb.m_Live = false;
							Scheduler.Kill(mb);
						}
					}
					g.m_Destroyed = true;
				}
				s_Dirty = true;
			}
		}

		static void DestroyComponent(Component c)
		{
			GameObject go = c.m_GameObject;
			MonoBehaviour mb = c as MonoBehaviour;
			try
			{
				if (mb != null && go != null && !go.m_IsAsset)
				{
					if (mb.m_Live)
					{
						mb.m_Live = false;
						if (mb.m_Messages?.OnDisable != null)
							Messages.Run(mb, mb.m_Messages.OnDisable);
					}
					if (mb.m_Awoken && !mb.m_Destroyed && mb.m_Messages?.OnDestroy != null)
						mb.m_Messages.OnDestroy(mb);
				}
			}
			finally
			{
				c.m_Destroyed = true;
				if (go != null)
					go.m_Components.Remove(c);
				if (mb != null)
				{
					mb.m_Live = false;
					Scheduler.Kill(mb);
				}
				s_Dirty = true;
			}
		}

		static void Compact()
		{
			if (!s_Dirty)
				return;
			s_Dirty = false;
			s_SceneObjects.RemoveAll(g => g.m_Destroyed);
			s_AssetObjects.RemoveAll(g => g.m_Destroyed);
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			s_PendingStart.RemoveAll(b => b.m_Destroyed);
			s_DestroyQueue.RemoveAll(p => p.Key.m_Destroyed);
		}

		// ---- finding ----

		internal static GameObject FindGameObject(string name)
		{
			// Names are matched whole here, so a name containing '/' finds only an object with
			// exactly that name; Unity's GameObject.Find reads '/' as a path through the
			// hierarchy.
			foreach (GameObject go in s_SceneObjects)
				if (!go.m_Destroyed && go.m_Name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		internal static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that was never defined simply finds nothing here and gives null; Unity throws
			// a UnityException for a tag that is not in its tag manager.
			foreach (GameObject go in s_SceneObjects)
				if (!go.m_Destroyed && go.m_Tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		internal static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var result = new List<GameObject>();
			// As above, an undefined tag gives an empty array here, where Unity throws.
			foreach (GameObject go in s_SceneObjects)
				if (!go.m_Destroyed && go.m_Tag == tag && go.activeInHierarchy)
					result.Add(go);
			return result.ToArray();
		}

		internal static Object FindFirstOfType(Type type)
		{
			Object found = null;
			FindAllOfType(type, o => { if ((object)found == null) found = o; }, true);
			return found;
		}

		internal static void FindAllOfType(Type type, Action<Object> add)
		{
			FindAllOfType(type, add, false);
		}

		// Components of active scene objects; assets are never found.
		static void FindAllOfType(Type type, Action<Object> add, bool firstOnly)
		{
			for (int i = 0; i < s_SceneObjects.Count; i++)
			{
				GameObject go = s_SceneObjects[i];
				if (go.m_Destroyed || !go.activeInHierarchy)
					continue;
				var comps = go.m_Components;
				for (int j = 0; j < comps.Count; j++)
				{
					// Only components are matched, so asking for the GameObject type finds
					// nothing; Unity's FindObjectOfType and FindObjectsOfType also return
					// GameObjects.
					if (type.IsInstanceOfType(comps[j]))
					{
						add(comps[j]);
						if (firstOnly)
							return;
					}
				}
			}
		}

		// SendMessage: every script of the object that has the method, enabled or not.
		internal static void SendMessageTo(GameObject go, string methodName, object value)
		{
			if (methodName == null)
				return;
			var comps = go.m_Components;
			// An object with no scripts, or a method that no script has, passes silently here;
			// Unity's SendMessage defaults to RequireReceiver and logs an error when nothing
			// receives the message.
			if (comps.Count <= 1)
				return;
			foreach (Component c in comps.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.m_Destroyed)
				{
					object result = Messages.CallByName(mb, methodName, value, value != null);
					if (result is System.Collections.IEnumerator e && !mb.m_Destroyed)
						Scheduler.StartCoroutine(mb, e);
				}
			}
		}

		// ---- scenes ----

		internal static bool HasScene(string name) { return name != null && s_Scenes.ContainsKey(name); }

		// Application.LoadLevel and SceneManager.LoadScene: at the frame's end inside a frame, else at once.
		internal static void RequestLoad(string name)
		{
			if (!HasScene(name))
				return;  // Unity logs an error and stays
			if (s_Loading)
				s_QueuedLoad = name;
			else if (s_InFrame)
				s_PendingLoad = name;
			else
				LoadSceneNow(name);
		}

		internal static AsyncOperation RequestLoadAsync(string name)
		{
			var op = new AsyncOperation();
			if (!HasScene(name))
				return null;
			op.m_SceneName = name;
			s_AsyncLoads.Add(op);
			return op;
		}

		// Destroys every scene object not kept by DontDestroyOnLoad, runs the builder, awakens what was built.
		internal static void LoadSceneNow(string name)
		{
			if (!HasScene(name))
				throw new ArgumentException("Scene '" + name + "' is not registered.");
			if (s_Loading)
			{
				s_QueuedLoad = name;
				return;
			}
			s_Loading = true;
			try
			{
				for (int round = 0; round < 100 && name != null; round++)
				{
					foreach (GameObject go in s_SceneObjects.ToArray())
					{
						if (go.m_Destroyed || go.m_Transform.m_Parent != null || go.m_DontDestroyOnLoad)
							continue;
						DestroyGameObject(go);
					}
					if (!s_InFrame)
						Compact();
					s_ActiveScene = name;
					Action build = s_Scenes[name];
					s_Building = true;
					try
					{
						build?.Invoke();
					}
					finally
					{
						s_Building = false;
					}
					AwakenAll();
					name = s_QueuedLoad;
					s_QueuedLoad = null;
				}
			}
			finally
			{
				s_Loading = false;
				s_Building = false;
			}
		}

		static void ProcessLoads()
		{
			for (int round = 0; round < 100; round++)
			{
				if (s_PendingLoad != null)
				{
					string name = s_PendingLoad;
					s_PendingLoad = null;
					LoadSceneNow(name);
					continue;
				}
				// An async load with activation allowed runs and sets isDone at this frame's end,
				// so it finishes in the frame it was requested in; Unity spreads the load over
				// later frames.
				if (s_AsyncLoads.Count > 0 && s_AsyncLoads[0].m_AllowSceneActivation)
				{
					AsyncOperation op = s_AsyncLoads[0];
					s_AsyncLoads.RemoveAt(0);
					LoadSceneNow(op.m_SceneName);
					op.m_IsDone = true;
					continue;
				}
				break;
			}
		}

		// ---- the frame ----

		internal static void Frame()
		{
			if (s_InFrame)
				return;
			s_InFrame = true;
			try
			{
				// Each frame always advances by 1/60 s before scaling, whatever real time has
				// passed; Unity measures the real interval between frames.
				float realDt = 1f / 60f;
				Time.s_FrameCount++;
				Time.s_DeltaTime = realDt * Time.s_TimeScale;
				Time.s_Time += Time.s_DeltaTime;

				RunStarts();

				// Fixed steps in scaled time: FixedUpdate, physics, then WaitForFixedUpdate coroutines.
				for (int steps = 0; steps < 1000; steps++)
				{
					double fdt = Time.s_FixedDeltaTime;
					if (Time.s_FixedTime + fdt > Time.s_Time + Eps)
						break;
					Time.s_FixedTime += fdt;
					Time.s_InFixedStep = true;
					try
					{
						int count = s_Behaviours.Count;
						for (int i = 0; i < count; i++)
						{
							MonoBehaviour mb = s_Behaviours[i];
							if (mb.m_Live && mb.m_Started && !mb.m_Destroyed && mb.m_Messages.FixedUpdate != null)
								mb.m_Messages.FixedUpdate(mb);
						}
						Physics.Simulate((float)fdt);
						Scheduler.ResumeFixedWaiters();
					}
					finally
					{
						Time.s_InFixedStep = false;
					}
				}

				RunStarts();

				int n = s_Behaviours.Count;
				for (int i = 0; i < n; i++)
				{
					MonoBehaviour mb = s_Behaviours[i];
					if (mb.m_Live && mb.m_Started && !mb.m_Destroyed && mb.m_Messages.Update != null)
						mb.m_Messages.Update(mb);
				}

				Scheduler.RunInvokes();
				Scheduler.ResumeFrameWaiters();

				n = s_Behaviours.Count;
				for (int i = 0; i < n; i++)
				{
					MonoBehaviour mb = s_Behaviours[i];
					if (mb.m_Live && mb.m_Started && !mb.m_Destroyed && mb.m_Messages.LateUpdate != null)
						mb.m_Messages.LateUpdate(mb);
				}

				// OnAnimatorIK on the scripts of objects whose Animator is enabled.
				n = s_Behaviours.Count;
				// Here OnAnimatorIK runs once per frame, after LateUpdate, and needs only an
				// enabled Animator; Unity calls it during the animation update before LateUpdate,
				// once for each layer that has IK Pass set.
				for (int i = 0; i < n; i++)
				{
					MonoBehaviour mb = s_Behaviours[i];
					if (mb.m_Live && mb.m_Started && !mb.m_Destroyed && mb.m_Messages.OnAnimatorIK != null)
					{
						Animator animator = mb.m_GameObject.GetComponent<Animator>();
						if ((object)animator != null && !animator.m_Destroyed && animator.enabled)
							mb.m_Messages.OnAnimatorIK(mb);
					}
				}

				Scheduler.ResumeEndOfFrameWaiters();
				// Destroy requests take effect only after the end-of-frame waiters have resumed,
				// so those coroutines still see the objects alive; Unity finishes destruction
				// before rendering, which comes before WaitForEndOfFrame resumes.
				ProcessDestroys();
				ProcessLoads();
				Compact();
				Scheduler.Compact();
				Input.EndFrame();
			}
			finally
			{
				s_InFrame = false;
			}
		}

		// ---- assets, resources, reset ----

		internal static GameObject NewPrefab(string name, Transform parent)
		{
			var go = new GameObject(name, true);
			if (parent != null)
			{
				go.m_Transform.m_Parent = parent;
				parent.m_Children.Add(go.m_Transform);
			}
			return go;
		}

		internal static void ResetAll()
		{
			foreach (GameObject go in s_SceneObjects)
				MarkDestroyed(go);
			foreach (GameObject go in s_AssetObjects)
				MarkDestroyed(go);
			foreach (Object o in s_Resources.Values)
				if ((object)o != null)
				{
					if (o is GameObject g)
						MarkDestroyed(g);
					else
						o.m_Destroyed = true;
				}
			s_SceneObjects.Clear();
			s_AssetObjects.Clear();
			s_Behaviours.Clear();
			s_PendingStart.Clear();
			s_DestroyQueue.Clear();
			s_Scenes.Clear();
			s_Resources.Clear();
			s_AsyncLoads.Clear();
			s_PendingLoad = null;
			s_QueuedLoad = null;
			s_ActiveScene = "";
			s_Building = false;
			s_Loading = false;
			s_Dirty = false;
			Scheduler.ResetAll();
		}

		static void MarkDestroyed(GameObject go)
		{
			go.m_Destroyed = true;
			foreach (Component c in go.m_Components)
			{
				c.m_Destroyed = true;
				if (c is MonoBehaviour mb)
					mb.m_Live = false;
			}
		}
	}
}
