using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a level on a fresh run, as the start command does, and plays the player's input.</summary>
public static class Play {
	public static StringWriter ms_Out;

	public static void f_Start(int level){
		PlayerPrefs.DeleteAll();
		AudioListener.volume = 1;
		Application.ms_Quit = false;
		Application.systemLanguage = SystemLanguage.English;
		C_MainMenu.me_Curent = C_Enums.Local.none;
		ms_Out = new StringWriter();
		Console.SetOut(ms_Out);
		Program.f_Load(level);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public static string f_Do(params string[] commands){
		ms_Out.GetStringBuilder().Clear();
		foreach(string tmpC in commands)
			Program.f_Command(tmpC);
		return ms_Out.ToString();
	}

	public static int f_Count(string text, string line){
		return text.Split(line).Length - 1;
	}
}
