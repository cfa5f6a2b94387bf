// Stand-in for the Unity engine: Animator, a store of parameters, a state name the host sets and the IK goals; it plays no clips.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		/// <summary>Host-only: the state the Animator is in; GetCurrentAnimatorStateInfo(0).IsName(n) is n == currentStateName.</summary>
		public string currentStateName = null;

		// Bools and triggers share one store, so GetBool reports a trigger's state.
		Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		float m_Speed = 1f;
		Vector3[] m_IKPosition = new Vector3[4];
		float[] m_IKPositionWeight = new float[4];

		public float speed { get { return m_Speed; } set { m_Speed = value; } }

		// ---- parameters (an unknown name just works) ----

		public void SetBool(string name, bool value) { m_Bools[name] = value; }
		public bool GetBool(string name) { bool v; return m_Bools.TryGetValue(name, out v) && v; }

		public void SetFloat(string name, float value) { m_Floats[name] = value; }
		public float GetFloat(string name) { float v; return m_Floats.TryGetValue(name, out v) ? v : 0f; }

		/// <summary>A trigger stays set until ResetTrigger (no transitions consume it here).</summary>
		public void SetTrigger(string name) { m_Bools[name] = true; }
		public void ResetTrigger(string name) { m_Bools[name] = false; }

		// ---- states ----

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(currentStateName); }

		/// <summary>True when stateID is the hash of currentStateName (short or "Base Layer." path).</summary>
		public bool HasState(int layerIndex, int stateID)
		{
			string state = currentStateName;
			return state != null && (StringToHash(state) == stateID || StringToHash("Base Layer." + state) == stateID);
		}

		public int GetLayerIndex(string layerName) { return 0; }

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

		// ---- IK (positions and their weights are stored; rotations are not read by anything here) ----

		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { m_IKPosition[(int)goal] = goalPosition; }
		public Vector3 GetIKPosition(AvatarIKGoal goal) { return m_IKPosition[(int)goal]; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { m_IKPositionWeight[(int)goal] = value < 0f ? 0f : (value > 1f ? 1f : value); }
		public float GetIKPositionWeight(AvatarIKGoal goal) { return m_IKPositionWeight[(int)goal]; }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { }
	}
}
