/*
 * Runs the washing scene. Pressing a g1-tagged collider picks up a C_WashBrush, holding the button
 * drags it, and releasing drops it. Each frame it counts fully faded sprites in ml_DirtyRender,
 * with entries 0–9 for Peppa and 10–19 for George. At nine of ten, that character switches to joy.
 * Once both are done, the doors blink with a looping sound and tapping them ends the level. Peppa
 * finishing also starts a 30 s timer that ends the level anyway.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class C_MainGame : MonoBehaviour {

		private Ray m_Ray;
		private RaycastHit m_RaycastHit;
		
		public C_WashBrush mc_Brush;
		public C_Audio mc_Audio;
		public Animator ms_DoorsAn;
		private bool isEnd = false;
		
		public List<SpriteRenderer> ml_DirtyRender = new List<SpriteRenderer>();
		public Animator ms_AnimatorPepa;
		public Animator ms_AnimatorDjorge;
		private bool peppaClean = false;
		private bool djorgeClean = false;
		public C_Zatemnenie mc_zatemnenie;
		public AudioSource ma_other;
		public AudioClip ms_AuClipBlink;
		private bool blinkStarted = false;
		
		
		private void Awake(){
		
				mc_Audio.f_LoadSound(3);
		
		}
		void Start () {
				mc_Audio.f_PlayVoise();
				mc_zatemnenie.f_StarScene();		
		}
		
		void Update () {
				f_Click();
				f_SetExit();
		}
		
		private void f_Click(){
			f_BackToMenu();
				if(Input.GetMouseButtonDown(0)){
					
						m_Ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(m_Ray, out m_RaycastHit, 50)){
							print("p1");
								if(m_RaycastHit.collider.CompareTag("g1")){
										// f_ScaleUp returns the brush itself, so the following
										// frames drag it until release.
										mc_Brush = m_RaycastHit.collider.GetComponent<C_WashBrush>().f_ScaleUp();
								}
								
								// isEnd becomes true only once both characters are clean, so door
								// taps before that do nothing.
								if(m_RaycastHit.collider.CompareTag("doors") && isEnd){
										ManagerGoogle.f_InterLoadAndShow();
										mc_Audio.f_SwitchScene();
										mc_zatemnenie.f_EndLvl(2);
								}
											
						}
				}
				
				if(Input.GetMouseButton(0)){
						if(mc_Brush != null){
								mc_Brush.f_Move();
						}
						
				}
				
				if(Input.GetMouseButtonUp(0)){
						if(mc_Brush != null){
								mc_Brush.f_PickOut(false);
								mc_Brush = null;
						}
						
				}
				
				
		}
		
		private bool f_isFin(){
				int peppaCleaned = 0;
				int djorgeCleaned = 0;
				// Needs at least 20 renderers. An alpha at or below zero counts as cleaned, and
				// C_WashBrush reaches that by fading the sprite.
				for(int n = 0; n < 10; n++){
						if(ml_DirtyRender[n].color.a <= 0)
								peppaCleaned++;
					}
				for(int n = 10; n < 20; n++){
					if(ml_DirtyRender[n].color.a <= 0)
						djorgeCleaned++;
					}
				if(peppaCleaned >= 9){
						// f_isFin runs every frame, so c_End starts only on the frame Peppa becomes clean.
						if(!peppaClean)
								f_GoAway();
						peppaClean = true;
						ms_AnimatorPepa.SetBool("joy", true);
				}
				
				if(djorgeCleaned >= 9){
						djorgeClean = true;
						ms_AnimatorDjorge.SetBool("joy", true);
				}
				return djorgeClean && peppaClean;
		}

		private void f_SetExit(){
				if(f_isFin()){
						isEnd = true;
						ms_DoorsAn.SetBool("blick", true);
						// f_SetExit also runs every frame, so this flag keeps the blink coroutine
						// from starting again.
						if(!blinkStarted){
								blinkStarted = true;
							StartCoroutine(c_StartBlinkSound());
						}
				}
		}
		
		private void f_BackToMenu(){
			if(Input.GetKeyDown(KeyCode.Escape)){
				Application.LoadLevel(1);
			}
		}
		
		private void f_GoAway(){
				StartCoroutine("c_End");
				
		}
		
		private IEnumerator c_End(){
				yield return new WaitForSeconds(30.0f);
				ManagerGoogle.f_InterLoadAndShow();
				mc_Audio.f_SwitchScene();
				mc_zatemnenie.f_EndLvl(2);
		}
		
		
		private IEnumerator c_StartBlinkSound(){
				// Stops the main track so that only the looping blink clip is heard.
				if(mc_Audio.au_Main.isPlaying){
						mc_Audio.au_Main.Stop();
						print("STOP SOUND");
				}
				ma_other.clip = ms_AuClipBlink;
				ma_other.loop = true;
				ma_other.Play();
				yield return null;
				
		}

}
