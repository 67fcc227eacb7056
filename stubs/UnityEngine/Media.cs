// Stand-in for the Unity engine, which no registry serves: animation, sprites, sound, the application
// and saved settings. What a person would see or hear is written to standard output, a line each.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	/// <summary>
	/// Bools that drive the animation. A clip event stands for an animation clip's event: its message
	/// is sent to the animator's object that long after its bool turns true.
	/// </summary>
	public class Animator : Behaviour {
		private Dictionary<string, bool> md_Bools = new Dictionary<string, bool>();
		private List<(string, float, string)> ml_Events = new List<(string, float, string)>();

		public void f_ClipEvent(string boolName, float delay, string message){
			ml_Events.Add((boolName, delay, message));
		}

		public bool GetBool(string name){
			bool tmpB;
			md_Bools.TryGetValue(name, out tmpB);
			return tmpB;
		}

		public void SetBool(string name, bool value){
			if(GetBool(name) == value)
				return;
			md_Bools[name] = value;
			Debug.Log(gameObject.name + " " + name + " " + (value ? "on" : "off"));
			if(value)
				foreach((string, float, string) tmpE in ml_Events)
					if(tmpE.Item1 == name)
						Engine.f_Later(this, tmpE.Item3, tmpE.Item2);
		}
	}

	public class Renderer : Component {
		internal bool m_Seen;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object {
	}

	public class ParticleSystem : Component {
		public void Play(){
			Debug.Log("particles " + gameObject.name);
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	/// <summary>Plays until Stop or, unless it loops, until its clip's length has passed.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		private bool m_Playing;
		private float m_Start;

		public bool isPlaying { get { return m_Playing && (loop || Time.time < m_Start + clip.length); } }

		public void Play(){
			m_Playing = true;
			m_Start = Time.time;
			if(AudioListener.volume > 0)
				Debug.Log("sound " + clip.name);
		}

		public void Stop(){
			m_Playing = false;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public enum SystemLanguage { English, Russian, German, Unknown }

	public static class Application {
		/// <summary>The level to build after this frame, and whether the game has quit: the host reads both.</summary>
		public static int ms_Level;
		public static bool ms_Quit;
		public static SystemLanguage systemLanguage = f_DeviceLanguage();

		public static void LoadLevel(int index){
			Debug.Log("load level " + index);
			ms_Level = index;
		}

		public static void Quit(){
			Debug.Log("quit");
			ms_Quit = true;
		}

		public static void OpenURL(string url){
			Debug.Log("open " + url);
		}

		private static SystemLanguage f_DeviceLanguage(){
			CultureInfo tmpC = CultureInfo.CurrentUICulture;
			SystemLanguage tmpL;
			return System.Enum.TryParse((tmpC.IsNeutralCulture ? tmpC : tmpC.Parent).EnglishName, out tmpL) ? tmpL : SystemLanguage.Unknown;
		}
	}

	/// <summary>Saved settings, kept for the run.</summary>
	public static class PlayerPrefs {
		private static Dictionary<string, int> md_Ints = new Dictionary<string, int>();

		public static bool HasKey(string key){ return md_Ints.ContainsKey(key); }
		public static void SetInt(string key, int value){ md_Ints[key] = value; }
		public static void DeleteAll(){ md_Ints.Clear(); }

		public static int GetInt(string key){
			int tmpV;
			md_Ints.TryGetValue(key, out tmpV);
			return tmpV;
		}
	}

	public static class Debug {
		public static void Log(object message){
			System.Console.WriteLine(message);
		}
	}

	public class HideInInspector : System.Attribute {
	}
}
