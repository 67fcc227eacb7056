// Stand-in for the store's billing, the games service and the ad network, which cannot run here:
// each call writes one line of what it stands for. Billing answers unpaid: nothing is bought.
using UnityEngine;

public static class ManagerGoogle {

	public static void f_BillingInit(){ Debug.Log("billing started: nothing bought"); }
	public static void f_ServiceInit(){ Debug.Log("games service set up"); }
	public static void f_ServiceStart(){ Debug.Log("games service started"); }
	public static void f_InterInit(){ Debug.Log("interstitial ad set up"); }
	public static void f_InterLoadAndShow(){ Debug.Log("interstitial ad shown"); }
	public static void f_BannerInit(){ Debug.Log("banner ad set up"); }
	public static void f_AssessYourSite(){ Debug.Log("page: the developer's feedback site"); }
	public static void f_AssessYourGoogle(){ Debug.Log("page: the game's rating in the store"); }
}
