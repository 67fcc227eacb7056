/*
 * Shrinks a menu button when it is pressed; on release it restores the scale saved in Start and
 * returns the button's type.
 */
using UnityEngine;

public class C_ButtonType : MonoBehaviour {
	
		public C_Enums.ButtonType me_ButtonType;
		
		private Vector3 m_Scale;
		
		private void Start(){
				m_Scale = this.transform.localScale;
		}
		
		public C_ButtonType f_StartScaleDown(){
				this.transform.localScale = new Vector3(0.9f, 0.9f, 0);
				return this;
		}
		public C_Enums.ButtonType f_StartScaleUp(){
				this.transform.localScale = m_Scale;
				return me_ButtonType;
		}
		
}
