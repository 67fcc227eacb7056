/*
 * A draggable part that records its start position and scale in f_Start, which must run before any
 * return or reset. f_ScaleUp enlarges it for dragging unless it is already placed, and f_Move
 * eases it toward the pointer. f_IsInPlace either glides it back to the start or animates it onto
 * a destination, marks it placed and then hides it.
 */
using UnityEngine;
using System.Collections;

public class C_Part : MonoBehaviour {
		
		public int m_ID = 0;
		private bool m_SetInPlace = false;
		private Vector3 m_startPos;
		private Vector3 m_startScale;
		private Vector3 m_DestScale; 
		
		public bool s_SetInPlace {
				get{ return m_SetInPlace;}
				set{ m_SetInPlace = value;}
		}
		
		public Vector3 s_DestScale{
				get{ return m_DestScale;}
				set{ m_DestScale = value;}
		}
		
		
		public void f_Start(){		
				m_startPos	= this.transform.position;
				m_startScale = this.transform.localScale;
		}
		
		
		private void f_ChangeLayer(bool b){
		}
		public C_Part f_ScaleUp(){
				if(m_SetInPlace)
						return null;
				f_ChangeLayer(true);
						this.transform.localScale = new Vector3(1.4f,1.4f,0);
				return this;
				
		}
		public void f_Move(){
				Vector3 tmp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// Lerp by deltaTime * 10 closes about a sixth of the gap per frame at 60 fps, so
				// the part trails the pointer.
				this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(tmp.x, tmp.y, this.transform.position.z), Time.deltaTime * 10);
						
		}

		public void f_IsInPlace(bool _isPutOnDest, Vector3 _dest){
				if(!_isPutOnDest){
						f_returnToStartPos();
				}else{
						f_putOnDestPalce(_dest);			
				}
				
				
				
		}
		
		public void f_returnToStartPos(){
				this.transform.localScale = new Vector3(1, 1, 1);
				StartCoroutine(_returnToStart());	
				
		}
		
		public void f_putOnDestPalce(Vector3 _destination){
				StartCoroutine(_putToDestPlace(_destination));
				// This is set right after the coroutine starts, so f_ScaleUp refuses the part from
				// then on.
				m_SetInPlace = true;
		}
		
		private IEnumerator _returnToStart(){
				
				// The loop ends within 0.1 units of the start rather than exactly on it.
				while(Vector3.Distance(m_startPos,this.transform.position) > 0.1f){
						this.transform.localScale = Vector3.MoveTowards(this.transform.localScale, m_startScale, Time.deltaTime * 3);				
						this.transform.position = Vector3.MoveTowards(this.transform.position, m_startPos, Time.deltaTime * 9 );
						yield return null;
				}
				f_ChangeLayer(false);
		
		
		}
		
		
		
		private IEnumerator _putToDestPlace(Vector3 _destination){
				print("dest");
				// Loops until MoveTowards lands exactly on the destination. It stops early if,
				// while still more than 0.099 away, the x scale equals 0.6 exactly. Either way,
				// the object is then deactivated.
				while(Vector3.Distance(this.transform.position,_destination) != 0){
						this.transform.localScale = Vector3.MoveTowards(this.transform.localScale, m_DestScale, Time.deltaTime * 6);				
						this.transform.position = Vector3.MoveTowards(this.transform.position, _destination, Time.deltaTime * 4 );
						if(Vector3.Distance(this.transform.position,_destination) > 0.099f)
								if(this.transform.localScale.x == 0.6f)
										break;
								
						yield return null;
				}
				this.gameObject.SetActive(false);
				yield return null;
		}
		
		public Vector3 f_GetPosition(){
				return this.transform.position;
		}
		public void f_SetPosition(){
				this.transform.position = m_startPos;
				this.transform.localScale = m_startScale;
		}
		
}
