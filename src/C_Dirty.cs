/*
 * Spawns five puddle objects under a parent and places them 35.5 units apart. Each f_StartMove
 * call slides the parent left by one spacing. A puddle that leaves the view is moved ahead of the
 * row through f_CreateNew, so the row repeats. When a slide ends, it tells c_MainGame to stop,
 * picks a new jump count and turns touch back on. m_isMove blocks a second slide until then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class C_Dirty : MonoBehaviour {


		public GameObject ms_DirtyPrefab;
		public Transform ms_Dirtyparent;
		public List<Sprite> ml_DirtySprite = new List<Sprite>();
		public List<C_DirtyPrefab> ml_DirtyPref = new List<C_DirtyPrefab>();
		
		
		/// <summary>
		/// Running offset from the parent's current x. Each f_SetPosition call adds 35.5, so the
		/// first five puddles sit at +35.5 through +177.5 and the first recycled one goes to +213.
		/// </summary>
		private float lastPosX = 0;
		
		[HideInInspector]
		public c_MainGame mc_Main;
		private bool m_isMove = true;
		private Vector3 m_Pos;
		
		public bool s_isMove{
				get{ return m_isMove;}
				set{ m_isMove = value;}
		}
		public void f_Start(c_MainGame mc_Main){
				f_CreateDirty();
				f_SetDirty();
				this.mc_Main = mc_Main;
		}
		
		private void f_CreateDirty(){
				for(int i = 0; i < 5; i++){
						GameObject tmpdirt = Instantiate(ms_DirtyPrefab, ms_Dirtyparent.position, Quaternion.identity) as GameObject;
						tmpdirt.transform.parent = ms_Dirtyparent;
						ml_DirtyPref.Add(tmpdirt.GetComponent<C_DirtyPrefab>().f_Start(this));
						
				}
				
		}
		
		private void f_SetDirty(){
				for(int i = 0; i < ml_DirtyPref.Count; i++){
						ml_DirtyPref[i].f_SetSprite(ml_DirtySprite[Random.Range(0,ml_DirtySprite.Count)]);
						ml_DirtyPref[i].f_setPosition(f_SetPosition());
				}
		}
		
		public void f_CreateNew(C_DirtyPrefab mc_DPrefab){

			mc_DPrefab.f_setPosition(f_SetPosition());
		}
		
		private Vector3 f_SetPosition(){
				lastPosX += 35.5f;
				return new Vector3(ms_Dirtyparent.position.x + lastPosX, ms_Dirtyparent.position.y,ms_Dirtyparent.position.z);
		}
		
		public void f_StartMove(){

				if(m_isMove){
						m_isMove = false;
						m_Pos = new Vector3(ms_Dirtyparent.position.x  - 35.5f, ms_Dirtyparent.position.y, ms_Dirtyparent.position.z);
						StartCoroutine(c_DirtyMove());
				}

		}
		
		private IEnumerator c_DirtyMove(){
				while(ms_Dirtyparent.position.x != m_Pos.x){
						ms_Dirtyparent.transform.position = Vector3.MoveTowards(ms_Dirtyparent.transform.position, m_Pos, Time.deltaTime * 8f);				
						yield return null;
						
				}
				// Random.Range with ints leaves out the upper bound, so the result is 1 or 2.
				mc_Main.m_RandonJumpCount = Random.Range(1,3);

				mc_Main.f_StopMove();
				mc_Main.m_DirtyIsReady = true;
						
						mc_Main.mc_bgMove.s_Move = false;
						m_isMove = true;
						mc_Main.m_CanTouch = true;


		}
		
		
		
}
