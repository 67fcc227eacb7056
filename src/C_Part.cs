using UnityEngine;
using System.Collections;

/// <summary>
/// Draggable part: it grows when picked up and follows the pointer. When dropped it either eases
/// back to its start or flies to a destination and is then deactivated.
/// </summary>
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
		
		
		/// <summary>
		/// Must run before f_returnToStartPos or f_SetPosition, because both read the position and
		/// scale captured here.
		/// </summary>
		public void f_Start(){		
				m_startPos	= this.transform.position;
				m_startScale = this.transform.localScale;
		}
		
		
		private void f_ChangeLayer(bool b){
		}
		/// <summary>
		/// A placed part returns null, so the caller ends up holding nothing to drag.
		/// </summary>
		public C_Part f_ScaleUp(){
				if(m_SetInPlace)
						return null;
				f_ChangeLayer(true);
						this.transform.localScale = new Vector3(1.4f,1.4f,0);
						this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
				return this;
				
		}
		public void f_Move(){
				Vector3 tmp = Vector3.zero;
				tmp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// Lerp factor deltaTime*10 covers about a sixth of the gap per frame at 60 fps, so
				// the part trails the pointer.
				this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(tmp.x, tmp.y, this.transform.position.z), Time.deltaTime * 10);
						
		}

		public void f_IsInPlace(bool _isPutOnDest, Vector3 _dest){
				if(!_isPutOnDest){
						f_returnToStartPos();
				}else if(_isPutOnDest){
						f_putOnDestPalce(_dest);			
				}
				
				
				
		}
		
		public void f_returnToStartPos(){
				this.transform.localScale = new Vector3(1, 1, 1);
				StartCoroutine(_returnToStart());	
				
		}
		
		public void f_putOnDestPalce(Vector3 _destination){
				Vector3 m_pos = _destination;
				StartCoroutine(_putToDestPlace(new object[]{m_pos}));
				// Set at once, before the flight ends, so f_ScaleUp refuses the part while it is
				// still moving.
				m_SetInPlace = true;
		}
		
		private IEnumerator _returnToStart(){
				
				// Stops within 0.1 units of the start; the scale keeps whatever value it had
				// reached by then.
				while(Mathf.Abs(Vector3.Distance(m_startPos,this.transform.position)) > 0.1f){
						this.transform.localScale = Vector3.MoveTowards(this.transform.localScale, m_startScale, Time.deltaTime * 3);				
						this.transform.position = Vector3.MoveTowards(this.transform.position, m_startPos, Time.deltaTime * 9 );
						yield return null;
				}
				f_ChangeLayer(false);
		
		
		}
		
		
		
		private IEnumerator _putToDestPlace(params object[] arg){
				print("dest");
				Vector3 m_posDestination = (Vector3)arg[0];
				while(Vector3.Distance(this.transform.position,m_posDestination) != 0){
						this.transform.localScale = Vector3.MoveTowards(this.transform.localScale, m_DestScale, Time.deltaTime * 6);				
						this.transform.position = Vector3.MoveTowards(this.transform.position, m_posDestination, Time.deltaTime * 4 );
						if(Vector3.Distance(this.transform.position,m_posDestination) > 0.099f)
								if(this.transform.localScale.x == 0.6f)
										break;
								
						yield return null;
				}
				// The part ends inactive; f_SetPosition restores position and scale but does not
				// reactivate it.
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
