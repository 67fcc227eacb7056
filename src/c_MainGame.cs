/*
 * Runs the puddle-jumping scene. A tap on pres_screen while m_CanTouch is set does one of two
 * things. If no puddle is ready, it starts a slide: the background scrolls, the C_Dirty row moves
 * and a run animation plays. If a slide has stopped at a puddle, both characters jump. C_Dirty's
 * slide end and C_PepaControl's jump callback switch m_DirtyIsReady and m_CanTouch between these
 * phases. When both characters have all ten dirt objects, f_Fin stops everything and plays the
 * fall.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class c_MainGame : MonoBehaviour {

		public Animator ms_PeppaAnimator;
		public Animator ms_DjorgeAnimator;
		public C_Dirty mc_Dirty;
		public C_BGMove mc_bgMove;
		public C_Zatemnenie mc_zatemn;
		public C_Audio mc_Audio;
		private bool m_FirstTouch = false;
		[HideInInspector]
		public int m_DirtypeppaCount;
		[HideInInspector]
		public int m_DjorgeDyrtyCount;
		private bool m_isPepaDirty;
		private bool m_isDjorgeDirty;
		public bool m_DirtyIsReady;
		public int m_JumpCount;
		[HideInInspector]
		public int m_countOfRun = 0;
		[HideInInspector]
		public int m_curentRunIndex = 0;
		[HideInInspector]
		public int m_countOfJump = 0;
		private bool m_GoFalling = false;
		[HideInInspector]
		public int m_curentJumoCount = 0;
		[HideInInspector]
		public int m_RandonJumpCount = 0;
		
		/// <summary>
		/// Start fills these with keys 0 and 1 only; any other index throws KeyNotFoundException.
		/// </summary>
		Dictionary<int, Animator> md_Animator = new Dictionary<int, Animator>();
		Dictionary<int, string> md_TransNameMove = new Dictionary<int, string>();
		Dictionary<int, string> md_TransNameJump = new Dictionary<int, string>();
		
		public List<GameObject> ml_DirtyPeppa = new List<GameObject>();
		public List<GameObject> ml_DirtyDjorge = new List<GameObject>();

		[HideInInspector]
		public bool m_CanTouch = true;
		
		private void Awake(){

		mc_Audio.f_LoadSound(2);
		
		}
		
		
		private void Start () {
				mc_zatemn.f_StarScene();
				mc_Dirty.f_Start(this);
				md_Animator.Add(0, ms_PeppaAnimator);
				md_Animator.Add(1, ms_DjorgeAnimator);

				md_TransNameMove.Add(0, "run0");
				md_TransNameMove.Add(1, "run1");

				md_TransNameJump.Add(0, "fall");
				md_TransNameJump.Add(1, "jump");
				
				mc_Audio.f_PlayVoise();
		}
		
		private void Update(){

				f_Click();
				mc_bgMove.f_MovaSceneAllTime();
			
				f_Fin();
				
		}
		
		private void f_BackToMenu(){
				if(Input.GetKeyDown(KeyCode.Escape)){
						Application.LoadLevel(1);
				}
		}
		
		private void f_Click(){
				f_BackToMenu();
				if(Input.GetMouseButtonDown(0)){
						
						Ray m_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						RaycastHit m_RaycastHit;
						if(Physics.Raycast(m_ray, out m_RaycastHit, 50)){
								// m_CanTouch is cleared here and by f_PlayerJump, and set again by
								// C_Dirty's slide end or C_PepaControl, so taps during a slide or
								// jump are ignored.
								if(m_RaycastHit.collider.CompareTag("pres_screen") && m_CanTouch){
										if(m_DirtyIsReady){
													// m_DirtyIsReady becomes true after C_Dirty finishes
													// a slide or through C_PepaControl.f_LoadLevel.
													// C_PepaControl clears it once enough jumps are
													// made.
													f_PlayerJump();
										}else{
												print("startMove");
												m_CanTouch = false;
												mc_bgMove.s_Move = true;
												mc_Dirty.f_StartMove();
												f_isMove(true);
										}
										
										
								}
						}
				}
				
				
		}
		
		private bool f_FirstTouch(){
				if(!m_FirstTouch){
						m_FirstTouch = true;
						return true;
				}
				return false;
				
		}
		
		private void f_PlayerJump(){
			m_CanTouch = false;
				int m_index = 0;
				
				// Only f_Fin sets m_GoFalling, which picks "fall" (0) instead of "jump" (1).
				if(m_GoFalling) {
						m_index = 0;
				}else {
						m_index = 1;
				}
				
				f_PepaJump(m_index);
				f_DjorgeJump(m_index);
		
		}
		
		public void f_setSmileVoise(){
				mc_Audio.f_SmilePuddles();
		}
		
		
		private void f_PepaJump(int index){
				ms_PeppaAnimator.SetBool(md_TransNameJump[index], true);		
		}
		private void f_DjorgeJump(int index){
				ms_DjorgeAnimator.SetBool(md_TransNameJump[index], true);	
				// After 0.05 s, c_SetBool sets jump back to false on both animators, which makes
				// it a short pulse; fall is left as it was set.
				StartCoroutine(c_SetBool(false));	
		}
		private IEnumerator c_SetBool(bool _b){
				yield return new WaitForSeconds(0.05f);
				md_Animator[0].SetBool(md_TransNameJump[1], _b);
				md_Animator[1].SetBool(md_TransNameJump[1], _b);
		}
		public void f_StopMove(){
				ms_PeppaAnimator.SetBool("stop", true);
				ms_DjorgeAnimator.SetBool("stop", true);
				Invoke("f_BackDeffStop",0.1f);
		}
		
		private void f_BackDeffStop(){
				ms_PeppaAnimator.SetBool("stop", false);
				ms_DjorgeAnimator.SetBool("stop", false);
		}
		public void f_isMove(bool b){
				
				// Switches between run0 and run1 on each call, as m_countOfRun goes 0, 1, 0.
				// m_curentRunIndex records which one f_setBack clears 0.2 s later. A call with
				// false still moves the switch on.
				ms_PeppaAnimator.SetBool(md_TransNameMove[m_countOfRun], b);
				ms_DjorgeAnimator.SetBool(md_TransNameMove[m_countOfRun], b);
				
				m_curentRunIndex = m_countOfRun;
				
				m_countOfRun++;
				
				
				if(m_countOfRun >= 2)
						m_countOfRun = 0;
				
				
				
				Invoke("f_setBack",0.2f);
		}

		
		private void f_setBack(){
				ms_PeppaAnimator.SetBool(md_TransNameMove[m_curentRunIndex], false);
				ms_DjorgeAnimator.SetBool(md_TransNameMove[m_curentRunIndex], false);
		}
		
		
		public void f_SetDirtyDjorge(){
				// Turns on the object at the current count. The tenth call turns on index 9 and
				// sets m_isDjorgeDirty, and any later call turns on index 9 again.
				ml_DirtyDjorge[m_DjorgeDyrtyCount].SetActive(true);
				if(m_DjorgeDyrtyCount < 9)
						m_DjorgeDyrtyCount++;
				else
						m_isDjorgeDirty = true;
		}
		
		public void f_SetDirtyPeppa(){
				// Works like f_SetDirtyDjorge on ml_DirtyPeppa, and needs at least ten entries.
				ml_DirtyPeppa[m_DirtypeppaCount].SetActive(true);
				if(m_DirtypeppaCount < 9)
						m_DirtypeppaCount++;
				else
						m_isPepaDirty = true;
		}
		
		/// <summary>
		/// Called every frame; once both flags are set it starts the fall once and clears Peppa's flag.
		/// </summary>
		public void f_Fin(){
				if(m_isPepaDirty && m_isDjorgeDirty){
						m_isPepaDirty = false;
						mc_bgMove.s_Move = false;
						
						f_isMove(false);
						mc_Dirty.s_isMove = false;
						f_StopMove();
						m_GoFalling = true;
						// Because m_GoFalling was set just above, f_PlayerJump sets fall on both
						// animators and clears m_CanTouch.
						f_PlayerJump();
						print("stop");
				}
		}
		
		public void f_LoadScene(){
					
				mc_Audio.f_SwitchScene();
				mc_zatemn.f_EndLvl(4);
		}
		
		
}
