/*
 * Controls the main menu. Start fades the scene in and picks the locale; a me_Curent other than
 * none overrides the detected one. It then starts rate-us, tracking and the ManagerGoogle setup,
 * and calls f_InterInit and f_BannerInit only when the admob pref is 1. Presses work in two steps.
 * Pressing a but_menu collider shrinks it and remembers it. Releasing anywhere restores it and
 * passes its button type to f_ButClick.
 */
using UnityEngine;
using Ralvoro.Google.Billing;

public class C_MainMenu : MonoBehaviour {
		
		private C_ButtonType mc_ButType;
		public C_Audio mc_Audio;
		public C_Zatemnenie mc_Zatemnenie;
		public C_RateUs mc_RateUs;
		public C_Locale mc_Locale;
		public C_SoundCheck mc_SoundChek;
		public static C_Enums.Local me_Locale;
		public static C_Enums.Local me_Curent = C_Enums.Local.none;
		void Start () {
			
				mc_Zatemnenie.f_StarScene();
				me_Locale = C_Locale.f_GetLang();
				if(me_Curent != C_Enums.Local.none)
					me_Locale = me_Curent;
				mc_Locale.f_Start();
				mc_RateUs.f_Start();
				GAB.f_Track_Session(true);
				GAB.f_Track_ScreenMain();
			
				ManagerGoogle.f_BillingInit();
				ManagerGoogle.f_ServiceInit();
				
				ManagerGoogle.f_ServiceStart();
			
					// A missing key is created as 1, so the two init calls below run on first
					// launch.
					if(!PlayerPrefs.HasKey("admob")){
						PlayerPrefs.SetInt("admob",1);
					}
			
					if(PlayerPrefs.GetInt("admob") == 1){
						ManagerGoogle.f_InterInit();
						ManagerGoogle.f_BannerInit();
						
					}
		}

		void Update(){
				f_Click();
		}
		
		private void f_Click(){
				if(Input.GetKeyDown(KeyCode.Escape)){
						Application.Quit();
				}
				
				if(Input.GetMouseButtonDown(0)){
						f_GetItem();
				}
				
				// A release anywhere counts as a click on the button pressed earlier, even if the
				// pointer moved off it.
				if(Input.GetMouseButtonUp(0) && mc_ButType != null){
						f_ButClick(mc_ButType.f_StartScaleUp());
						mc_ButType = null;
				}
		}

		private void f_GetItem(){
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						RaycastHit hit;
						if(Physics.Raycast(ray, out hit, 50)){
								// Only but_menu-tagged hits are kept, and the ray reaches at most
								// 50 units.
								if(hit.collider.CompareTag("but_menu")){
											mc_ButType = hit.collider.GetComponent<C_ButtonType>().f_StartScaleDown();
								}
						}
		}
		
		private void f_ButClick(C_Enums.ButtonType me_But){
							
				// Every case plays the click sound. eMenu does nothing else, ePlay also calls
				// f_EndLvl(2), and a type with no case does nothing.
				switch(me_But){
				case (C_Enums.ButtonType.eBack):
						mc_Audio.f_ClickButton();
						mc_RateUs.f_ShowAtempt();
					   
						break;
				case (C_Enums.ButtonType.eMenu):
						mc_Audio.f_ClickButton();
						
					   
						break;
				case (C_Enums.ButtonType.eMoney):
						Application.OpenURL("market://details?id=com.talvelin.PepaDirtyPuddlesPRO");
						mc_Audio.f_ClickButton();
						break;
				case (C_Enums.ButtonType.ePlay):
						ManagerGoogle.f_InterLoadAndShow();
						mc_Audio.f_ClickButton();
						mc_Zatemnenie.f_EndLvl(2);
						
					   
						break;
				case (C_Enums.ButtonType.eOBTAVEL):
						ManagerGoogle.f_AssessYourSite();
						mc_Audio.f_ClickButton();
					   
						break;
				case (C_Enums.ButtonType.eRate):
						C_RateUs.f_IsWillRate();
						ManagerGoogle.f_AssessYourGoogle();
						mc_Audio.f_ClickButton();
					   
						break;
				case (C_Enums.ButtonType.eSound):
						mc_SoundChek.f_soundCheck();
						mc_Audio.f_ClickButton();
					   
						break;
		
				
				}
				
				
		}
}
