// Stand-in for the Unity engine: Camera (Camera.main is the first enabled Camera on an active object tagged MainCamera; a plain perspective projection on Screen).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4,
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float depth;
		public int cullingMask = -1;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.s_SceneObjects)
				{
					if (go.m_Destroyed || go.m_Tag != "MainCamera" || !go.activeInHierarchy)
						continue;
					foreach (Component c in go.m_Components)
						if (c is Camera cam && cam.m_Enabled && !cam.m_Destroyed)
							return cam;
				}
				return null;
			}
		}

		public static Camera current { get { return main; } }

		public static Camera[] allCameras
		{
			get
			{
				var list = new List<Camera>();
				foreach (GameObject go in Engine.s_SceneObjects)
				{
					if (go.m_Destroyed || !go.activeInHierarchy)
						continue;
					foreach (Component c in go.m_Components)
						if (c is Camera cam && cam.m_Enabled && !cam.m_Destroyed)
							list.Add(cam);
				}
				return list.ToArray();
			}
		}

		public float aspect { get { return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		// Viewport: (0,0) bottom left, (1,1) top right; z is the distance along the camera's forward axis.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float halfH, halfW;
			if (orthographic)
			{
				halfH = orthographicSize;
				halfW = halfH * aspect;
				return new Vector3(0.5f + local.x / (2f * halfW), 0.5f + local.y / (2f * halfH), local.z);
			}
			float z = local.z;
			if (Math.Abs(z) < 1e-6f)
				z = 1e-6f;
			halfH = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
			halfW = halfH * aspect;
			return new Vector3(0.5f + local.x / (z * 2f * halfW), 0.5f + local.y / (z * 2f * halfH), local.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float halfH, halfW;
			Vector3 local;
			if (orthographic)
			{
				halfH = orthographicSize;
				halfW = halfH * aspect;
				local = new Vector3((position.x - 0.5f) * 2f * halfW, (position.y - 0.5f) * 2f * halfH, position.z);
			}
			else
			{
				halfH = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
				halfW = halfH * aspect;
				local = new Vector3((position.x - 0.5f) * 2f * halfW * position.z, (position.y - 0.5f) * 2f * halfH * position.z, position.z);
			}
			return transform.position + transform.rotation * local;
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z);
		}
	}
}
