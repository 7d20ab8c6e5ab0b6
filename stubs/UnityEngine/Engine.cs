// Stand-in for Unity's player loop: the host calls Frame() once per frame of 1/30 s. It wakes behaviours
// (Awake, OnEnable, Start), runs Update, a plain physics step (gravity and overlap triggers) and LateUpdate.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static bool running;

		public static void Frame ()
		{
			running = true;
			Sync ();
			Input.NextFrame ();
			foreach (Behaviour b in Live ())
				if (b.live && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (Behaviour b in Live ())
				if (b.live && b.started)
					Call (b, "Update");
			Step ();
			foreach (Behaviour b in Live ())
				if (b.live && b.started)
					Call (b, "LateUpdate");
		}

		static Behaviour[] Live () => objects.SelectMany (g => g.components).OfType<Behaviour> ().Where (b => b.live).ToArray ();

		static T[] Active<T> () => objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<T> ().ToArray ();

		static void Step ()
		{
			Collider[] colliders = Active<Collider> ();
			foreach (Rigidbody body in Active<Rigidbody> ()) {
				if (!body.isKinematic) {
					body.velocity += Physics.gravity * Time.deltaTime;
					body.transform.position += body.velocity * Time.deltaTime;
				}
				Collider own = body.GetComponent<Collider> ();
				foreach (Collider other in colliders)
					if (own && other != own && other) {
						if (Vector3.Distance (own.transform.position, other.transform.position) >= own.radius + other.radius)
							touching.Remove ((own, other));
						else if (touching.Add ((own, other))) {
							own.gameObject.SendMessage ("OnTriggerEnter", other);
							other.gameObject.SendMessage ("OnTriggerEnter", own);
						}
					}
			}
		}

		// Brings every behaviour in line with its object: Awake once when first active, OnEnable and
		// OnDisable as it is switched on or off. Nothing wakes before the first frame.
		internal static void Sync ()
		{
			if (!running)
				return;
			foreach (GameObject g in objects.ToArray ()) {
				bool on = g.activeInHierarchy;
				foreach (Behaviour b in g.components.OfType<Behaviour> ().ToArray ()) {
					if (on && !b.awoken) {
						b.awoken = true;
						Call (b, "Awake");
						on = g.activeInHierarchy;
					}
					if (on && b.enabled && !b.live) {
						b.live = true;
						Call (b, "OnEnable");
					} else if (!(on && b.enabled) && b.live) {
						b.live = false;
						Call (b, "OnDisable");
					}
				}
			}
			objects.RemoveAll (g => g.destroyed);
		}

		internal static void Call (Behaviour target, string name, object value = null)
		{
			System.Type type = target.GetType ();
			if (!methods.TryGetValue ((type, name), out MethodInfo m))
				methods [(type, name)] = m = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}
}
