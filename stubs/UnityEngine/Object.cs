// Stand-in for the Unity engine, which no registry serves: objects, components and the hierarchy.
// Only the members that src/, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Clones a GameObject with its children and components; references inside the clone point at
		/// the clone's own parts.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			Dictionary<object, object> tmpMap = new Dictionary<object, object>();
			// The cast makes a Component original throw here, where Unity clones its GameObject
			// and returns the copied component.
			GameObject tmpClone = ((GameObject)original).f_Clone(null, tmpMap);
			foreach(object tmpNew in tmpMap.Values)
				foreach(FieldInfo tmpF in tmpNew.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)){
					object tmpV = tmpF.GetValue(tmpNew);
					if(tmpV is Object && tmpMap.ContainsKey(tmpV))
						tmpF.SetValue(tmpNew, tmpMap[tmpV]);
				}
			// The rotation argument is ignored and the name is copied unchanged, while Unity
			// applies the rotation and appends (Clone) to the name.
			tmpClone.transform.position = position;
			return tmpClone;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		private bool m_Active = true;
		internal List<Component> ml_Components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.ml_Objects.Add(this);
		}

		public bool activeSelf { get { return m_Active; } }
		public bool activeInHierarchy { get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool b){
			// This logs each change of state, which Unity's SetActive does not.
			if(m_Active != b)
				Debug.Log(name + (b ? " shown" : " hidden"));
			m_Active = b;
		}

		public bool CompareTag(string t){ return tag == t; }

		public T AddComponent<T>() where T : Component, new(){
			T tmpC = new T();
			tmpC.gameObject = this;
			ml_Components.Add(tmpC);
			return tmpC;
		}

		public T GetComponent<T>() where T : Component {
			// The Transform is never added to this list, so GetComponent<Transform>() gives null
			// here, unlike Unity.
			foreach(Component tmpC in ml_Components)
				if(tmpC is T)
					return (T)tmpC;
			return null;
		}

		internal GameObject f_Clone(Transform parent, Dictionary<object, object> map){
			GameObject tmpG = new GameObject(name);
			tmpG.tag = tag;
			tmpG.m_Active = m_Active;
			tmpG.transform.localScale = transform.localScale;
			tmpG.transform.position = transform.position;
			tmpG.transform.parent = parent;
			map[this] = tmpG;
			map[transform] = tmpG.transform;
			foreach(Component tmpC in ml_Components){
				Component tmpN = tmpC.f_Copy();
				tmpN.gameObject = tmpG;
				tmpG.ml_Components.Add(tmpN);
				map[tmpC] = tmpN;
			}
			foreach(Transform tmpT in transform.ml_Children)
				tmpT.gameObject.f_Clone(tmpG.transform, map);
			return tmpG;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public bool CompareTag(string t){ return gameObject.CompareTag(t); }
		internal Component f_Copy(){ return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool m_Awoken, m_Started;

		public void StartCoroutine(IEnumerator routine){
			Engine.f_StartRoutine(this, routine);
		}

		public void StartCoroutine(string methodName){
			StartCoroutine((IEnumerator)Engine.f_Call(this, methodName, null));
		}

		public void Invoke(string methodName, float time){
			Engine.f_Later(this, methodName, time);
		}

		public static void print(object message){
			Debug.Log(message);
		}
	}

	/// <summary>
	/// A child keeps its offset from its parent; setting the parent keeps the world position.
	/// </summary>
	public class Transform : Component {
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> ml_Children = new List<Transform>();
		private Vector3 m_Local;
		private Transform m_Parent;

		public Vector3 position {
			// Parent scale and rotation are ignored here, unlike in Unity.
			get { return m_Parent == null ? m_Local : m_Parent.position + m_Local; }
			set { m_Local = m_Parent == null ? value : value - m_Parent.position; }
		}

		public Transform parent {
			get { return m_Parent; }
			set {
				Vector3 tmpPos = position;
				if(m_Parent != null)
					m_Parent.ml_Children.Remove(this);
				m_Parent = value;
				if(value != null)
					value.ml_Children.Add(this);
				position = tmpPos;
			}
		}
	}
}
