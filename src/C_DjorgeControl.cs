/*
 * Passes f_SetDirty on to c_MainGame.f_SetDirtyDjorge, which turns on the next dirt object.
 */
using UnityEngine;

public class C_DjorgeControl : MonoBehaviour {

		public c_MainGame mc_main;
						
		public void f_SetDirty(){
				mc_main.f_SetDirtyDjorge();
		}
		
}
