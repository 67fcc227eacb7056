/*
 * Passes callbacks on to c_MainGame. Each fSetJumpCount call counts a jump, plays the large puddle
 * sound and turns touch back on. Once the count reaches m_RandonJumpCount while m_DirtyIsReady is
 * set, it adds a dirt object to each character, resets the counters and lets the puddle row slide
 * again.
 */
using UnityEngine;

public class C_PepaControl : MonoBehaviour {

		public c_MainGame mc_main;

		public void fSetJumpCount(){
				mc_main.m_curentJumoCount++;
				mc_main.mc_Audio.f_LargePuddles();
				mc_main.m_CanTouch = true;
				print("ensanimation");
				print(mc_main.m_curentJumoCount + "<>" + mc_main.m_RandonJumpCount);
				if(mc_main.m_curentJumoCount >= mc_main.m_RandonJumpCount && mc_main.m_DirtyIsReady){
						mc_main.m_RandonJumpCount = 0;
						mc_main.m_curentJumoCount = 0;
						mc_main.f_SetDirtyPeppa();
						mc_main.f_SetDirtyDjorge();
						mc_main.mc_Dirty.s_isMove = true;
						mc_main.m_JumpCount = 0;
						mc_main.m_CanTouch = true;
						mc_main.m_DirtyIsReady = false;
				}
		}

		public void f_LoadLevel(){
				mc_main.m_DirtyIsReady = true;
				mc_main.f_LoadScene();		
		}
		
		public void f_StartSmile(){
				mc_main.f_setSmileVoise();
		}
		
}
