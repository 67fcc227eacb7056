/*
 * A brush that fades dirt and gets dirty itself. While it overlaps a dirty-tagged collider, it
 * lowers that sprite's alpha, disables the collider at zero, and darkens its own colour. Once its
 * red channel falls to 0.6, it stops cleaning and the tub animator blinks. Left near ms_WashPoint
 * while not held, it brightens until red reaches 0.99, and then cleaning works again.
 */
using UnityEngine;

public class C_WashBrush : MonoBehaviour {
		
		public C_Audio mc_Audio;
		public Animator ms_Animator;
		public Transform ms_WashPoint;
		private bool isWashing = false;
		public bool	m_PickUp = false;
		public Animator ms_Vanna;
		
		void f_Start () {
		
		}
		
		void Update () {
				f_Washing();
		}
		
		public C_WashBrush f_ScaleUp(){
				
						m_PickUp = true;     
						ms_Animator.SetBool("blick", true);
				return this;
				
		}
		
		public void f_PickOut(bool b){
				m_PickUp = false;
				ms_Animator.SetBool("blick", b);
				
		}
		
		public void f_Move(){
				Vector3 tmp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				mc_Audio.f_Washing();
				this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(tmp.x, tmp.y, this.transform.position.z), Time.deltaTime * 20);
				
		}
		
		
		void OnTriggerEnter(Collider other){
				// On entry it removes 5 alpha per second for one frame, about 0.083 at 60 fps.
				// That is a larger first step than the 1 per second in OnTriggerStay.
				Color tmpc = new Color(0,0,0,5);
				if(other.CompareTag("dirty") && !isWashing){
						f_SetDirty();
						other.gameObject.GetComponent<SpriteRenderer>().color -= tmpc * Time.deltaTime;
						if(other.gameObject.GetComponent<SpriteRenderer>().color.a <= 0){
							other.gameObject.GetComponent<BoxCollider>().enabled = false;
						}
				}
		}
		
		void OnTriggerStay(Collider other){
				Color tmpc = new Color(0,0,0,1);
				if(other.CompareTag("dirty") && !isWashing){
						f_SetDirty();
						other.gameObject.GetComponent<SpriteRenderer>().color -= tmpc * Time.deltaTime;
						if(other.gameObject.GetComponent<SpriteRenderer>().color.a <= 0){
								other.gameObject.GetComponent<BoxCollider>().enabled = false;
						}
				}
		}
		
		private void f_SetDirty(){
				SpriteRenderer tmpSprite = this.gameObject.GetComponent<SpriteRenderer>();
				if(tmpSprite.color.r > 0.6f){
						// At 0.1 per second of contact, red falls from 1 to 0.6 after about 4 s of
						// scrubbing.
						tmpSprite.color -= new Color(0.1f, 0.1f, 0.1f, 0) * Time.deltaTime;
				}else{
						ms_Vanna.SetBool("blinck", true);
						isWashing = true;
				}
		}
		
		private void f_Washing(){
				if(Vector3.Distance(this.transform.position, ms_WashPoint.position) < 1 && !m_PickUp){
						SpriteRenderer tmpSprite = this.gameObject.GetComponent<SpriteRenderer>();
						if(tmpSprite.color.r < 0.99f){
							tmpSprite.color += new Color(0.5f, 0.5f, 0.5f, 0) * Time.deltaTime;
				}else{
						ms_Vanna.SetBool("blinck", false);
						isWashing = false;
				}
				
					}
		}
		
}
