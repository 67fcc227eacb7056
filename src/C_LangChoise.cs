using UnityEngine;
using System.Collections;

public class C_LangChoise : MonoBehaviour {
		
		private int m_Int;
		public Transform ms_langPanel;
		private float m_step = 115.0f;
		private bool m_isMove = false;
		
		public void f_ArrowUp(){
				StartCoroutine(c_MoveLangpanel(1));
		}
		
		public void f_ArrowDown(){
				StartCoroutine(c_MoveLangpanel(-1));
		}
		
		/// <summary>
		/// Moves the panel one step of 115 units at 3 units/s, about 38 s. The exact comparison
		/// works because MoveTowards lands on the target; a tap while the panel moves is ignored.
		/// </summary>
		private IEnumerator c_MoveLangpanel(int count){
				if(m_isMove)
						yield break;
				m_isMove = true;
				float tmpPos = ms_langPanel.position.y +  (m_step * count);
				Vector3 destPos = new Vector3(ms_langPanel.position.x, tmpPos, ms_langPanel.position.z);
				while(ms_langPanel.position.y != tmpPos){
				ms_langPanel.position =	Vector3.MoveTowards(ms_langPanel.position, destPos, Time.deltaTime * 3);
						yield return null;
				}
				m_isMove = false;
		}
}
