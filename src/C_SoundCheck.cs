using UnityEngine;

/// <summary>
/// Turns the game's sound off or back on; PlayerPrefs "soundOff" keeps the choice.
/// </summary>
public class C_SoundCheck : MonoBehaviour {

		void Start(){
				f_Apply();
		}

		public void f_soundCheck(){
				PlayerPrefs.SetInt("soundOff", 1 - PlayerPrefs.GetInt("soundOff"));
				f_Apply();
		}

		private void f_Apply(){
				AudioListener.volume = 1 - PlayerPrefs.GetInt("soundOff");
		}
}
