// Stand-in for the device's native rate dialog, which cannot run here: it writes its question and hands
// the answer that the host gives it (the example's input, or a test's call) to whoever asked.
using System;
using UnityEngine;

namespace Ralvoro.Google.Billing {

	public static class AndroidRateDialog {
		private static Action<AndroidDialogResult> ms_OnAnswer;

		public static void f_Show(string question, Action<AndroidDialogResult> onAnswer){
			Debug.Log("dialog: " + question + " (RATED, REMIND, DECLINED or CLOSED)");
			ms_OnAnswer = onAnswer;
		}

		public static void f_Answer(AndroidDialogResult result){
			Action<AndroidDialogResult> tmpA = ms_OnAnswer;
			ms_OnAnswer = null;
			if(tmpA != null)
				tmpA(result);
		}
	}
}
