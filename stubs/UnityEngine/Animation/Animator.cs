// Stand-in for the Unity engine: Animator, a store of parameters, a state name the host sets and the IK goals; it plays no clips.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		/// <summary>Host-only: the state the Animator is in; GetCurrentAnimatorStateInfo(0).IsName(n) is n == currentStateName.</summary>
		public string currentStateName = null;
		/// <summary>Host-only: further state names HasState knows (besides currentStateName).</summary>
		public List<string> stateNames = new List<string>();
		/// <summary>Host-only: the state machine's behaviours; Play(state) calls their OnStateExit and OnStateEnter.</summary>
		public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();

		// Bools and triggers share one store, so GetBool reports a trigger's state.
		Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
		Dictionary<string, bool> m_Triggers = new Dictionary<string, bool>();
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, int> m_Ints = new Dictionary<string, int>();
		float m_Speed = 1f;
		bool m_ApplyRootMotion = false;
		Vector3[] m_IKPosition = new Vector3[4];
		Quaternion[] m_IKRotation = new Quaternion[] { Quaternion.identity, Quaternion.identity, Quaternion.identity, Quaternion.identity };
		float[] m_IKPositionWeight = new float[4];
		float[] m_IKRotationWeight = new float[4];

		public Animator() { }

		public float speed { get { return m_Speed; } set { m_Speed = value; } }
		public bool applyRootMotion { get { return m_ApplyRootMotion; } set { m_ApplyRootMotion = value; } }
		public int layerCount { get { return 1; } }
		public bool isInitialized { get { return true; } }

		// ---- parameters (an unknown name just works) ----

		public void SetBool(string name, bool value) { m_Bools[name] = value; }
		public bool GetBool(string name) { bool v; return m_Bools.TryGetValue(name, out v) && v; }

		public void SetFloat(string name, float value) { m_Floats[name] = value; }
		public void SetFloat(string name, float value, float dampTime, float deltaTime) { m_Floats[name] = value; }
		public float GetFloat(string name) { float v; return m_Floats.TryGetValue(name, out v) ? v : 0f; }

		public void SetInteger(string name, int value) { m_Ints[name] = value; }
		public int GetInteger(string name) { int v; return m_Ints.TryGetValue(name, out v) ? v : 0; }

		/// <summary>A trigger stays set until ResetTrigger (no transitions consume it here).</summary>
		public void SetTrigger(string name) { m_Bools[name] = true; m_Triggers[name] = true; }
		public void ResetTrigger(string name) { m_Bools[name] = false; m_Triggers[name] = true; }

		/// <summary>Host-only: whether SetTrigger or ResetTrigger was ever called with this name.</summary>
		public bool IsTrigger(string name) { return m_Triggers.ContainsKey(name); }

		/// <summary>Host-only: every bool and trigger name set so far.</summary>
		public string[] GetBoolNames() { return new List<string>(m_Bools.Keys).ToArray(); }

		// ---- states ----

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(currentStateName, m_Speed); }
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(null, m_Speed); }
		public bool IsInTransition(int layerIndex) { return false; }

		/// <summary>True when stateID is the hash of currentStateName or of one of stateNames (short or "Base Layer." path).</summary>
		public bool HasState(int layerIndex, int stateID)
		{
			if (Matches(currentStateName, stateID))
				return true;
			foreach (string s in stateNames)
				if (Matches(s, stateID))
					return true;
			return false;
		}

		static bool Matches(string state, int id)
		{
			return state != null && (StringToHash(state) == id || StringToHash("Base Layer." + state) == id);
		}

		public int GetLayerIndex(string layerName) { return 0; }
		public string GetLayerName(int layerIndex) { return "Base Layer"; }
		public float GetLayerWeight(int layerIndex) { return 1f; }
		public void SetLayerWeight(int layerIndex, float weight) { }

		/// <summary>Enters the state: OnStateExit for the old state, then currentStateName and OnStateEnter.</summary>
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			List<StateMachineBehaviour> list = new List<StateMachineBehaviour>(behaviours);
			if (currentStateName != null)
			{
				AnimatorStateInfo old = GetCurrentAnimatorStateInfo(0);
				foreach (StateMachineBehaviour b in list)
					if (b != null)
						b.OnStateExit(this, old, 0);
			}
			currentStateName = stateName;
			AnimatorStateInfo info = GetCurrentAnimatorStateInfo(0);
			foreach (StateMachineBehaviour b in list)
				if (b != null)
					b.OnStateEnter(this, info, 0);
		}

		public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			Play(stateName, layer, normalizedTime);
		}

		public T GetBehaviour<T>() where T : StateMachineBehaviour
		{
			foreach (StateMachineBehaviour b in behaviours)
				if (b is T)
					return (T)b;
			return null;
		}

		public T[] GetBehaviours<T>() where T : StateMachineBehaviour
		{
			List<T> found = new List<T>();
			foreach (StateMachineBehaviour b in behaviours)
				if (b is T)
					found.Add((T)b);
			return found.ToArray();
		}

		public void Rebind() { }

		/// <summary>A stable hash of the name (CRC-32 of its UTF-8 bytes).</summary>
		public static int StringToHash(string name)
		{
			if (name == null)
				return 0;
			uint crc = 0xFFFFFFFFu;
			foreach (byte by in Encoding.UTF8.GetBytes(name))
			{
				crc ^= by;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1u) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return unchecked((int)~crc);
		}

		// ---- IK (stored only) ----

		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { m_IKPosition[(int)goal] = goalPosition; }
		public Vector3 GetIKPosition(AvatarIKGoal goal) { return m_IKPosition[(int)goal]; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { m_IKRotation[(int)goal] = goalRotation; }
		public Quaternion GetIKRotation(AvatarIKGoal goal) { return m_IKRotation[(int)goal]; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { m_IKPositionWeight[(int)goal] = Clamp01(value); }
		public float GetIKPositionWeight(AvatarIKGoal goal) { return m_IKPositionWeight[(int)goal]; }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { m_IKRotationWeight[(int)goal] = Clamp01(value); }
		public float GetIKRotationWeight(AvatarIKGoal goal) { return m_IKRotationWeight[(int)goal]; }

		static float Clamp01(float v) { return v < 0f ? 0f : (v > 1f ? 1f : v); }
	}
}
