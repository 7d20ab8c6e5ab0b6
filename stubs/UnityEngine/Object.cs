// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): plain C# objects with the members the game's scripts, the host and the tests use.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed object counts as null.
		public static implicit operator bool (Object o) => !(o is null) && !o.destroyed;
		public static bool operator == (Object a, Object b) => ReferenceEquals (a, b) || (!a && !b);
		public static bool operator != (Object a, Object b) => !(a == b);

		public static Object Instantiate (Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source, copies);
			copy.transform.localPosition = source.transform.position;
			foreach (Component c in copies.Values.OfType<Component> ())
				for (System.Type t = c.GetType (); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue (c);
						if (value is Object o && copies.TryGetValue (o, out Object mapped))
							f.SetValue (c, mapped);
						else if (value is Object[] array) {
							var list = (Object[])array.Clone ();
							for (int i = 0; i < list.Length; i++)
								if (list [i] != null && copies.TryGetValue (list [i], out mapped))
									list [i] = mapped;
							f.SetValue (c, list);
						}
					}
			Engine.Sync ();
			return copies [original];
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate (original);
			Transform t = ((copy as Component)?.gameObject ?? (GameObject)copy).transform;
			t.position = position;
			t.localRotation = rotation;
			return copy;
		}

		static GameObject Copy (GameObject source, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject (source.name) { tag = source.tag, activeSelf = source.activeSelf };
			Transform from = source.transform, to = copy.transform;
			(to.localPosition, to.localRotation, to.localScale) = (from.localPosition, from.localRotation, from.localScale);
			copies [source] = copy;
			copies [from] = to;
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					Component n = (Component)c.MemberwiseClone ();
					n.gameObject = copy;
					if (n is Behaviour b)
						b.awoken = b.started = b.live = false;
					copy.components.Add (n);
					copies [c] = n;
				}
			foreach (Transform child in from.children)
				Copy (child.gameObject, copies).transform.SetParent (to);
			return copy;
		}

		public static void Destroy (Object obj)
		{
			// Destruction takes effect at once in this stub: the object and its children count as
			// null and leave their parent immediately, unlike Unity, which destroys at the end of
			// the frame. Only GameObjects are handled, and a component passed in is ignored,
			// unlike Unity, which removes it.
			if (obj is GameObject g && !g.destroyed) {
				foreach (Transform t in g.GetComponentsInChildren<Transform> ()) {
					t.gameObject.destroyed = true;
					t.gameObject.components.ForEach (c => c.destroyed = true);
				}
				g.transform.SetParent (null);
				Engine.Sync ();
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; internal set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public bool active { get => activeInHierarchy; set => SetActive (value); }

		public void SetActive (bool value)
		{
			activeSelf = value;
			Engine.Sync ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			Engine.Sync ();
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>
		/// Includes components on inactive children, unlike Unity's default, which skips them.
		/// </summary>
		public T[] GetComponentsInChildren<T> () =>
			components.OfType<T> ().Concat (transform.children.SelectMany (t => t.gameObject.GetComponentsInChildren<T> ())).ToArray ();

		public static GameObject FindWithTag (string tag) => Engine.objects.Find (g => g.tag == tag && g.activeInHierarchy);

		public void SendMessage (string method, object value = null)
		{
			// A message with no receiver passes silently here, unlike Unity's default, which logs
			// an error.
			foreach (Behaviour b in components.OfType<Behaviour> ().ToArray ())
				Engine.Call (b, method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Animation animation => GetComponent<Animation> ();
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public T[] GetComponentsInChildren<T> () => gameObject.GetComponentsInChildren<T> ();
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started, live;

		public bool enabled {
			get => isEnabled;
			set {
				isEnabled = value;
				Engine.Sync ();
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// Adds parent offsets only and ignores rotation and scale, unlike Unity.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Quaternion rotation { get => localRotation; set => localRotation = value; }

		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				SetParent (value);
				position = p;
				Engine.Sync ();
			}
		}

		internal void SetParent (Transform value)
		{
			parentTransform?.children.Remove (this);
			parentTransform = value;
			value?.children.Add (this);
		}

		public int childCount => children.Count;

		public Transform GetChild (int index) => children [index];

		public void Translate (Vector3 translation) => localPosition += translation;

		/// <summary>
		/// relativeTo and rotation are ignored and the move is always in parent space, unlike
		/// Unity.
		/// </summary>
		public void Translate (Vector3 translation, Space relativeTo) => localPosition += translation;

		public void Rotate (Vector3 eulerAngles) => localRotation.eulerAngles += eulerAngles;

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			localRotation.eulerAngles = new Vector3 (-System.MathF.Atan2 (d.y, System.MathF.Sqrt (d.x * d.x + d.z * d.z)), System.MathF.Atan2 (d.x, d.z), 0) * (180 / System.MathF.PI);
		}
	}
}
