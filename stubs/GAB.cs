// Stand-in for the analytics service, which cannot run here: each call writes one line of what it stands for.
using UnityEngine;

public static class GAB {

	public static void f_Track_Session(bool start){ Debug.Log("analytics: session " + (start ? "started" : "ended")); }
	public static void f_Track_ScreenMain(){ Debug.Log("analytics: main screen"); }
}
