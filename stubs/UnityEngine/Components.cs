// Stand-in for the Unity engine (the host program, which can't run here): the built-in components the
// scripts use, keeping their state; no rendering, physics or sound output behind them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentField; }
			set
			{
				Vector3 world = position;
				if (parentField != null) parentField.children.Remove(this);
				parentField = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}
		public Vector3 position
		{
			// World position here is the parent's position plus localPosition, ignoring the
			// parent's rotation and scale, unlike Unity, which applies both.
			get { return parentField == null ? localPosition : parentField.position + localPosition; }
			set { localPosition = parentField == null ? value : value - parentField.position; }
		}
		public Transform root { get { return parentField == null ? this : parentField.root; } }
		public int childCount { get { return children.Count; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// The center moves the box, but the transform's scale and rotation don't, unlike Unity's
		/// world-space collider bounds.
		/// </summary>
		public override Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mMaterial;
		public Material material { get { return mMaterial ?? (mMaterial = new Material()); } set { mMaterial = value; } }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, even for a clip that doesn't loop, unlike Unity, where
		/// it turns false once the clip has played out.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour
	{
		// Pixels a world unit: the plain linear mapping between world and screen.
		const float pixelsPerUnit = 100f;
		public static Camera mainCamera
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = (p - transform.position) * pixelsPerUnit;
			return new Vector3(d.x + Screen.width / 2f, d.y + Screen.height / 2f, p.z - transform.position.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 d = new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, 0) / pixelsPerUnit;
			return transform.position + new Vector3(d.x, d.y, p.z);
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh = new Mesh();
		[System.NonSerialized] Mesh instance;
		// As the engine does, each filter's mesh is its own copy of the shared one, made on first use.
		public Mesh mesh { get { return instance ?? (instance = new Mesh { vertices = (Vector3[])sharedMesh.vertices.Clone() }); } }
	}

	public class LineRenderer : Renderer
	{
		public bool useWorldSpace = true;
		public Vector3[] positions = new Vector3[2];
		void SetVertexCount(int count) { System.Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position)
		{
			if (index >= positions.Length) SetVertexCount(index + 1);
			positions[index] = position;
		}
	}
}
