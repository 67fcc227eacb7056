// The host's part, which Unity plays for the game: it builds a level's objects with their public fields set
// as the level's scene would, reads the player's input from standard input and runs the frames.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Ralvoro.Google.Billing;

public static class Program {

	public static void Main(string[] args){
		f_Load(args.Length > 0 ? int.Parse(args[0]) : 1);
		string tmpLine;
		while(!Application.ms_Quit && (tmpLine = Console.ReadLine()) != null)
			f_Command(tmpLine);
	}

	/// <summary>
	/// Drops the current level's objects, builds level n (1 menu, 2 puddle scene, 4 wash scene) silently,
	/// as a scene loads, and runs its first frame.
	/// </summary>
	public static void f_Load(int n){
		Engine.f_Clear();
		TextWriter tmpOut = Console.Out;
		Console.SetOut(TextWriter.Null);
		if(n == 1)
			C_Levels.f_Menu();
		else if(n == 2)
			C_Levels.f_Puddles();
		else if(n == 4)
			C_Levels.f_Wash();
		Console.SetOut(tmpOut);
		f_Frame();
	}

	/// <summary>One command a line: tap X Y, down X Y, move X Y S, up, escape, wait S, answer R, lang up, lang down.</summary>
	public static void f_Command(string line){
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch(w.Length == 0 ? "" : w[0]){
			case "":
				break;
			case "tap":
				Input.mousePosition = new Vector3(f_Num(w[1]), f_Num(w[2]), 0);
				f_Press(true);
				f_Press(false);
				break;
			case "down":
				Input.mousePosition = new Vector3(f_Num(w[1]), f_Num(w[2]), 0);
				f_Press(true);
				break;
			case "move":
				Vector3 tmpFrom = Input.mousePosition, tmpTo = new Vector3(f_Num(w[1]), f_Num(w[2]), 0);
				int tmpN = f_Frames(f_Num(w[3]));
				for(int i = 1; i <= tmpN && !Application.ms_Quit; i++){
					Input.mousePosition = Vector3.Lerp(tmpFrom, tmpTo, (float)i / tmpN);
					f_Frame();
				}
				break;
			case "up":
				f_Press(false);
				break;
			case "escape":
				Input.ms_Escape = true;
				f_Frame();
				break;
			case "wait":
				for(int i = f_Frames(f_Num(w[1])); i > 0 && !Application.ms_Quit; i--)
					f_Frame();
				break;
			case "answer":
				AndroidRateDialog.f_Answer((AndroidDialogResult)Enum.Parse(typeof(AndroidDialogResult), w[1]));
				break;
			case "lang" when w[1] == "up":
				Engine.f_Find<C_LangChoise>()?.f_ArrowUp();
				break;
			case "lang" when w[1] == "down":
				Engine.f_Find<C_LangChoise>()?.f_ArrowDown();
				break;
			default:
				throw new FormatException();
			}
		} catch(Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException){
			Console.WriteLine("unknown command: " + line);
		}
	}

	private static float f_Num(string s){ return float.Parse(s, CultureInfo.InvariantCulture); }
	private static int f_Frames(float seconds){ return (int)Math.Round(seconds * 60); }

	private static void f_Press(bool down){
		Input.ms_Held = down;
		Input.ms_Down = down;
		Input.ms_Up = !down;
		f_Frame();
	}

	private static void f_Frame(){
		Engine.f_Frame();
		if(Application.ms_Level > 0)
			f_Load(Application.ms_Level);
	}
}
