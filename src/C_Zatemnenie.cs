using UnityEngine;
using System.Collections;

/// <summary>
/// The full-screen fade: a black sprite over the scene.
/// </summary>
public class C_Zatemnenie : MonoBehaviour {

		public SpriteRenderer msr_Renderer;
		private float m_Speed = 2.0f;

		public void f_StarScene(){
				msr_Renderer.color = Color.black;
				StartCoroutine(c_Fade(0, 0));
		}

		/// <summary>
		/// Fades to black, then loads level lvl.
		/// </summary>
		public void f_EndLvl(int lvl){
				StartCoroutine(c_Fade(1, lvl));
		}

		private IEnumerator c_Fade(float alpha, int lvl){
				Color tmpC = msr_Renderer.color;
				while(tmpC.a != alpha){
						tmpC.a = Mathf.MoveTowards(tmpC.a, alpha, Time.deltaTime * m_Speed);
						msr_Renderer.color = tmpC;
						yield return null;
				}
				if(lvl > 0)
						Application.LoadLevel(lvl);
		}
}
