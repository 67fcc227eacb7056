/*
 * Drives one puddle. f_Start links it to its C_Dirty, and both callbacks need that link. When the
 * puddle leaves view it is handed back to be moved. When a shoe-tagged collider enters a puddle
 * that has a sprite, it plays its particles, plus a puddle sound while m_DirtyIsReady is false.
 */
using UnityEngine;

public class C_DirtyPrefab : MonoBehaviour {

		public SpriteRenderer msr_Renderer;
		private C_Dirty mc_Dirty;
		public ParticleSystem ms_Partical;

		public C_DirtyPrefab f_Start(C_Dirty _C_Dirty){
				mc_Dirty = _C_Dirty;
				return this;
		}
		
		public void f_SetSprite(Sprite _sprite){
				msr_Renderer.sprite = _sprite;

		}

		public void f_setPosition(Vector3 _pos){
				this.transform.position = _pos;
		}
		
		void OnBecameInvisible(){
				mc_Dirty.f_CreateNew(this);
		}
		
		public Vector3 f_getPos(){
				
				return this.gameObject.transform.position;
		}
		
		void OnTriggerEnter(Collider other){
				if(other.CompareTag("shoesPeppa") && msr_Renderer.sprite != null){
						ms_Partical.Play();
						if(!mc_Dirty.mc_Main.m_DirtyIsReady){
								mc_Dirty.mc_Main.mc_Audio.f_SmaalPuddles();
						}
				}else if(other.CompareTag("shoesDjorge") && msr_Renderer.sprite != null){
						ms_Partical.Play();
						if(!mc_Dirty.mc_Main.m_DirtyIsReady){
								mc_Dirty.mc_Main.mc_Audio.f_SmaalPuddles();
						}
				}
		}
		
}
