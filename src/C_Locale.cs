using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the menu's objects of the chosen language and hides the other language's.
/// </summary>
public class C_Locale : MonoBehaviour {

		public List<GameObject> ml_English = new List<GameObject>();
		public List<GameObject> ml_Russian = new List<GameObject>();

		/// <summary>
		/// A device language that the menu lacks gets English.
		/// </summary>
		public static C_Enums.Local f_GetLang(){
				if(Application.systemLanguage == SystemLanguage.Russian)
						return C_Enums.Local.Russian;
				return C_Enums.Local.English;
		}

		public void f_Start(){
				foreach(GameObject tmpGo in ml_English)
						tmpGo.SetActive(C_MainMenu.me_Locale == C_Enums.Local.English);
				foreach(GameObject tmpGo in ml_Russian)
						tmpGo.SetActive(C_MainMenu.me_Locale == C_Enums.Local.Russian);
		}
}
