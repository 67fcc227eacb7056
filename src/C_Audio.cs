using UnityEngine;

/// <summary>
/// The scene's sounds: au_Main plays the voice of the loaded sound set, au_Effects the effects.
/// </summary>
public class C_Audio : MonoBehaviour {

		public AudioSource au_Main;
		public AudioSource au_Effects;
		public AudioClip ms_VoisePuddles;
		public AudioClip ms_VoiseWash;
		public AudioClip ms_Click;
		public AudioClip ms_Switch;
		public AudioClip ms_SmallPuddles;
		public AudioClip ms_LargePuddles;
		public AudioClip ms_SmilePuddles;
		public AudioClip ms_Washing;

		/// <summary>
		/// Set 2 is the puddle scene's voice, set 3 the wash scene's.
		/// </summary>
		public void f_LoadSound(int n){
				au_Main.clip = (n == 2) ? ms_VoisePuddles : ms_VoiseWash;
		}

		public void f_PlayVoise(){
				au_Main.Play();
		}

		public void f_ClickButton(){
				f_Play(ms_Click);
		}

		public void f_SwitchScene(){
				f_Play(ms_Switch);
		}

		public void f_SmaalPuddles(){
				f_Play(ms_SmallPuddles);
		}

		public void f_LargePuddles(){
				f_Play(ms_LargePuddles);
		}

		public void f_SmilePuddles(){
				f_Play(ms_SmilePuddles);
		}

		/// <summary>
		/// Called on every frame of a drag, so it only starts the clip when it is not playing already.
		/// </summary>
		public void f_Washing(){
				if(!(au_Effects.isPlaying && au_Effects.clip == ms_Washing))
						f_Play(ms_Washing);
		}

		private void f_Play(AudioClip clip){
				au_Effects.clip = clip;
				au_Effects.Play();
		}
}
