// Stand-in for the Unity engine, which no registry serves: the frame loop that the host calls, time,
// input, physics and the camera. Only the members that src/, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The host's side: the loaded level's objects and one frame of 1/60 s at a time.
	/// </summary>
	public static class Engine {
		public static List<GameObject> ml_Objects = new List<GameObject>();
		internal static int ms_Frame;
		private static List<(Component, string, float)> ml_Later = new List<(Component, string, float)>();
		private static List<object[]> ml_Routines = new List<object[]>();
		private static HashSet<(Collider, Collider)> ms_Pairs = new HashSet<(Collider, Collider)>();

		/// <summary>Takes a prefab and its children out of the level.</summary>
		public static void f_Prefab(GameObject prefab){
			ml_Objects.Remove(prefab);
			foreach(Transform tmpT in prefab.transform.ml_Children)
				f_Prefab(tmpT.gameObject);
		}

		public static void f_Clear(){
			ml_Objects.Clear();
			ml_Later.Clear();
			ml_Routines.Clear();
			ms_Pairs.Clear();
			Input.f_Clear();
			Application.ms_Level = 0;
		}

		public static T f_Find<T>() where T : Component {
			foreach(GameObject tmpG in ml_Objects){
				T tmpC = tmpG.GetComponent<T>();
				if(tmpG.activeInHierarchy && tmpC != null)
					return tmpC;
			}
			return null;
		}

		public static void f_Frame(){
			ms_Frame++;
			List<MonoBehaviour> tmpAll = new List<MonoBehaviour>();
			foreach(GameObject tmpG in ml_Objects.ToArray())
				if(tmpG.activeInHierarchy)
					foreach(Component tmpC in tmpG.ml_Components)
						if(tmpC is MonoBehaviour)
							tmpAll.Add((MonoBehaviour)tmpC);
			foreach(MonoBehaviour tmpB in tmpAll)
				if(!tmpB.m_Awoken){
					tmpB.m_Awoken = true;
					f_Call(tmpB, "Awake", null);
				}
			tmpAll.RemoveAll(b => !b.enabled);
			foreach(MonoBehaviour tmpB in tmpAll)
				if(!tmpB.m_Started){
					tmpB.m_Started = true;
					f_Call(tmpB, "Start", null);
				}
			foreach(MonoBehaviour tmpB in tmpAll)
				f_Call(tmpB, "Update", null);
			foreach((Component, string, float) tmpL in ml_Later.ToArray())
				if(Time.time >= tmpL.Item3 && tmpL.Item1.gameObject.activeInHierarchy){
					ml_Later.Remove(tmpL);
					if(tmpL.Item1 is MonoBehaviour)
						f_Call(tmpL.Item1, tmpL.Item2, null);
					else
						f_Send(tmpL.Item1.gameObject, tmpL.Item2, null);
				}
			foreach(object[] tmpR in ml_Routines.ToArray())
				if(ms_Frame > (int)tmpR[2] && Time.time >= (float)tmpR[3] && ((Component)tmpR[0]).gameObject.activeInHierarchy)
					f_Step(tmpR);
			f_Triggers();
			f_Visibility();
			Input.f_Clear();
		}

		internal static object f_Call(object target, string name, object arg){
			MethodInfo tmpM = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(tmpM == null)
				return null;
			return tmpM.Invoke(target, tmpM.GetParameters().Length == 0 ? null : new object[]{ arg });
		}

		/// <summary>Sends a message by name to each script on the object, as Unity does.</summary>
		internal static void f_Send(GameObject go, string name, object arg){
			foreach(Component tmpC in go.ml_Components.ToArray())
				if(tmpC is MonoBehaviour && ((MonoBehaviour)tmpC).enabled)
					f_Call(tmpC, name, arg);
		}

		internal static void f_Later(Component target, string name, float time){
			ml_Later.Add((target, name, Time.time + time));
		}

		internal static void f_StartRoutine(MonoBehaviour owner, IEnumerator routine){
			object[] tmpR = new object[]{ owner, routine, 0, 0f };
			ml_Routines.Add(tmpR);
			f_Step(tmpR);
		}

		private static void f_Step(object[] routine){
			IEnumerator tmpIt = (IEnumerator)routine[1];
			if(!tmpIt.MoveNext()){
				ml_Routines.Remove(routine);
				return;
			}
			WaitForSeconds tmpW = tmpIt.Current as WaitForSeconds;
			routine[2] = ms_Frame;
			routine[3] = Time.time + (tmpW == null ? 0 : tmpW.m_Seconds);
		}

		internal static List<Collider> f_Colliders(){
			List<Collider> tmpL = new List<Collider>();
			foreach(GameObject tmpG in ml_Objects){
				Collider tmpC = tmpG.GetComponent<Collider>();
				if(tmpG.activeInHierarchy && tmpC != null && tmpC.enabled)
					tmpL.Add(tmpC);
			}
			return tmpL;
		}

		private static void f_Triggers(){
			List<Collider> tmpL = f_Colliders();
			HashSet<(Collider, Collider)> tmpNow = new HashSet<(Collider, Collider)>();
			for(int i = 0; i < tmpL.Count; i++)
				for(int j = i + 1; j < tmpL.Count; j++){
					Collider a = tmpL[i], b = tmpL[j];
					if(!f_Overlap(a.transform.position, a.f_Half(), b.transform.position, b.f_Half()))
						continue;
					tmpNow.Add((a, b));
					string tmpMsg = ms_Pairs.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					// A message may turn either collider off; an off collider gets nothing more.
					if(a.enabled && b.enabled)
						f_Send(a.gameObject, tmpMsg, b);
					if(a.enabled && b.enabled)
						f_Send(b.gameObject, tmpMsg, a);
				}
			ms_Pairs = tmpNow;
		}

		/// <summary>A renderer that leaves the main camera's view after having been inside gets OnBecameInvisible.</summary>
		private static void f_Visibility(){
			Camera tmpCam = Camera.main;
			if(tmpCam == null)
				return;
			Vector3 tmpView = new Vector3(tmpCam.orthographicSize * tmpCam.aspect, tmpCam.orthographicSize, 0);
			foreach(GameObject tmpG in ml_Objects.ToArray()){
				Renderer tmpR = tmpG.GetComponent<Renderer>();
				if(tmpR == null || !tmpG.activeInHierarchy)
					continue;
				bool tmpIn = f_Overlap(tmpG.transform.position, tmpG.transform.localScale * 0.5f, tmpCam.transform.position, tmpView);
				if(!tmpIn && tmpR.m_Seen)
					f_Send(tmpG, "OnBecameInvisible", null);
				tmpR.m_Seen = tmpIn;
			}
		}

		internal static bool f_Overlap(Vector3 a, Vector3 halfA, Vector3 b, Vector3 halfB){
			return Mathf.Abs(a.x - b.x) < halfA.x + halfB.x && Mathf.Abs(a.y - b.y) < halfA.y + halfB.y;
		}
	}

	public static class Time {
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return Engine.ms_Frame / 60f; } }
	}

	public class WaitForSeconds {
		internal float m_Seconds;
		public WaitForSeconds(float seconds){ m_Seconds = seconds; }
	}

	public enum KeyCode { Escape }

	/// <summary>The host sets the input for the next frame; presses and releases last one frame.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool ms_Held, ms_Down, ms_Up, ms_Escape;

		public static bool GetMouseButtonDown(int button){ return button == 0 && ms_Down; }
		public static bool GetMouseButton(int button){ return button == 0 && ms_Held; }
		public static bool GetMouseButtonUp(int button){ return button == 0 && ms_Up; }
		public static bool GetKeyDown(KeyCode key){ return key == KeyCode.Escape && ms_Escape; }

		internal static void f_Clear(){
			ms_Down = ms_Up = ms_Escape = false;
		}
	}

	public class Collider : Behaviour {
		internal virtual Vector3 f_Half(){ return Vector3.zero; }
	}

	/// <summary>A box in x and y, centred on the position and scaled by localScale.</summary>
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 0);
		internal override Vector3 f_Half(){
			return new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, 0) * 0.5f;
		}
	}

	/// <summary>A ray straight into the screen, from the camera's plane.</summary>
	public struct Ray {
		public Vector3 origin;
		public Ray(Vector3 origin){ this.origin = origin; }
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>Hits the nearest enabled collider under the ray within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance){
			hitInfo = new RaycastHit();
			float tmpBest = maxDistance;
			foreach(Collider tmpC in Engine.f_Colliders()){
				float tmpD = tmpC.transform.position.z - ray.origin.z;
				if(tmpD >= 0 && tmpD < tmpBest && f_Inside(ray.origin, tmpC)){
					tmpBest = tmpD;
					hitInfo.collider = tmpC;
				}
			}
			return hitInfo.collider != null;
		}

		private static bool f_Inside(Vector3 p, Collider c){
			return Engine.f_Overlap(p, Vector3.zero, c.transform.position, c.f_Half());
		}
	}

	/// <summary>
	/// The screen is the world plane: screen x,y are world x,y. The view is a rectangle around the
	/// camera, orthographicSize high on each side and aspect times that wide.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public float aspect = 16f / 9;

		public static Camera main {
			get {
				foreach(GameObject tmpG in Engine.ml_Objects)
					if(tmpG.activeInHierarchy && tmpG.CompareTag("MainCamera"))
						return tmpG.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position){
			return new Ray(new Vector3(position.x, position.y, transform.position.z));
		}

		public Vector3 ScreenToWorldPoint(Vector3 position){
			return new Vector3(position.x, position.y, transform.position.z + position.z);
		}
	}
}
