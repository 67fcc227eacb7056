/*
 * Scrolls the background and stairs transforms left while m_Move is set, and wraps each back to x
 * = 0 once it passes its own limit; a caller must run f_MovaSceneAllTime every frame.
 */
using UnityEngine;

public class C_BGMove : MonoBehaviour {

		public Transform ms_BgAll;
		public Transform ms_Stairs;
		private float m_destYStairs = 0;
		private float m_destYBG = 0;
		private float m_speedX = -0.5f;
		private bool m_Move = false;
		
		public float s_speedX{
				get{return m_speedX;}
				set{m_speedX = value;}
		}
		
		public bool s_Move{
				get{ return m_Move;}
				set{m_Move = value;}
		}
		
		public void f_MovaSceneAllTime(){
				if(m_Move){
						// At the default speed of -0.5, the background moves 2.5 units/s and the
						// stairs 0.5 units/s.
						ms_BgAll.position += new Vector3(m_speedX * 5, 0, 0) * Time.deltaTime;
						ms_Stairs.position += new Vector3(m_speedX, 0, 0) * Time.deltaTime;
				}
				
				if(ms_Stairs.position.x <= -15.42f)
						ms_Stairs.position = new Vector3(0, 0, ms_Stairs.position.z);
				
				if(ms_BgAll.position.x <= -18.7f)
						ms_BgAll.position = new Vector3(0, 0, ms_BgAll.position.z);
				
		}
		
		
		
		
		
}
