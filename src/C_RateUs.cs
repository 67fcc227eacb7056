using UnityEngine;
using Ralvoro.Google.Billing;

/// <summary>
/// Asks the player to rate the game, until the player agrees or declines. PlayerPrefs "rate" keeps
/// the answer: 1 agreed, 2 declined.
/// </summary>
public class C_RateUs : MonoBehaviour {

		private static int ms_Rate;

		public void f_Start(){
				ms_Rate = PlayerPrefs.GetInt("rate");
		}

		public void f_ShowAtempt(){
				if(ms_Rate == 0)
						AndroidRateDialog.f_Show("Do you like the game? Please rate it.", f_Answer);
		}

		/// <summary>
		/// REMIND and CLOSED leave it as it was, so the player is asked again next time.
		/// </summary>
		private void f_Answer(AndroidDialogResult me_Result){
				if(me_Result == AndroidDialogResult.RATED){
						f_IsWillRate();
						ManagerGoogle.f_AssessYourGoogle();
				}else if(me_Result == AndroidDialogResult.DECLINED){
						ms_Rate = 2;
						PlayerPrefs.SetInt("rate", 2);
				}
		}

		public static void f_IsWillRate(){
				ms_Rate = 1;
				PlayerPrefs.SetInt("rate", 1);
		}
}
