/*
 * Tests the level 1 menu through Play. f_Start clears stored prefs, volume, language and quit
 * state, then loads a level. f_Do runs text commands and returns only what they printed.
 * Assertions read that text, PlayerPrefs, static menu fields and objects found with Engine.f_Find.
 * Buttons are hit by position, so a tap at x picks button (x + 6) / 2. The admob and language
 * tests load level 4 and press escape to reach the menu.
 */
using Ralvoro.Google.Billing;
using UnityEngine;
using Xunit;

/// <summary>Level 1. Button i of C_Enums.ButtonType lies at x = 2i - 6, y = 0.</summary>
public class MenuTests {

	[Fact]
	public void StartFadesInTracksAndSetsUpAdsOnAFirstRun(){
		Play.f_Start(1);
		// No f_Do has cleared ms_Out yet, so this holds everything printed while level 1 loaded.
		string tmpOut = Play.ms_Out.ToString();
		Assert.Contains("analytics: session started", tmpOut);
		Assert.Contains("analytics: main screen", tmpOut);
		Assert.Contains("billing started", tmpOut);
		Assert.Contains("games service started", tmpOut);
		Assert.Contains("interstitial ad set up", tmpOut);
		Assert.Contains("banner ad set up", tmpOut);
		// A first run with nothing stored ends with admob stored as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("admob"));
		Play.f_Do("wait 1");
		// One second of waiting is enough for the fade overlay to reach alpha 0.
		Assert.Equal(0, Engine.f_Find<C_Zatemnenie>().msr_Renderer.color.a);
	}

	[Fact]
	public void AStoredAdmobZeroSetsUpNoAds(){
		Play.f_Start(4);
		// This is stored after level 4 has loaded but before escape loads the menu, so the menu
		// reads 0.
		PlayerPrefs.SetInt("admob", 0);
		Play.f_Do("escape");
		Assert.DoesNotContain("ad set up", Play.ms_Out.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("admob"));
	}

	[Theory]
	[InlineData(SystemLanguage.Russian, C_Enums.Local.none, C_Enums.Local.Russian)]
	[InlineData(SystemLanguage.German, C_Enums.Local.none, C_Enums.Local.English)]
	[InlineData(SystemLanguage.Russian, C_Enums.Local.English, C_Enums.Local.English)]
	public void LanguageIsTheDevicesUnlessChosen(SystemLanguage device, C_Enums.Local chosen, C_Enums.Local shown){
		Play.f_Start(4);
		// These are set after level 4 loaded, so only the menu that escape opens sees them. For
		// example, a German device with no choice shows English.
		Application.systemLanguage = device;
		C_MainMenu.me_Curent = chosen;
		Play.f_Do("escape");
		C_Locale tmpL = Engine.f_Find<C_Locale>();
		Assert.Equal(shown, C_MainMenu.me_Locale);
		// Each locale's first object is visible only when that locale is the one shown.
		Assert.Equal(shown == C_Enums.Local.English, tmpL.ml_English[0].activeSelf);
		Assert.Equal(shown == C_Enums.Local.Russian, tmpL.ml_Russian[0].activeSelf);
	}

	[Fact]
	public void PlayScalesOnPressShowsAnAdAndLoadsThePuddleScene(){
		Play.f_Start(1);
		// At x = -6 is button 0. Pressing it scales the button to 0.9, and release brings it back
		// to 1.
		Play.f_Do("down -6 0");
		Transform tmpBut = Engine.f_Find<C_ButtonType>().transform;
		Assert.Equal(0.9f, tmpBut.localScale.x);
		string tmpOut = Play.f_Do("up");
		Assert.Equal(1f, tmpBut.localScale.x);
		Assert.Contains("interstitial ad shown", tmpOut);
		Assert.Contains("sound click", tmpOut);
		// f_Do clears the output first, so the load happens during the wait and not on release.
		Assert.Contains("load level 2", Play.f_Do("wait 1"));
		Assert.NotNull(Engine.f_Find<c_MainGame>());
	}

	[Fact]
	public void SoundTurnsOffAndBackOn(){
		Play.f_Start(1);
		Play.f_Do("tap -4 0");
		Assert.Equal(0, AudioListener.volume);
		// The second tap restores volume 1 and prints nothing but the click.
		Assert.Equal("sound click\n", Play.f_Do("tap -4 0"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Theory]
	[InlineData(-2, "page: the game's rating in the store")]
	[InlineData(2, "open market://details?id=com.talvelin.PepaDirtyPuddlesPRO")]
	[InlineData(4, "page: the developer's feedback site")]
	[InlineData(6, "")]
	public void EachButtonRunsItsActionWithAClick(int x, string page){
		Play.f_Start(1);
		// For example, x = 2 is button 4. Once the click line is removed, the output must equal
		// the page text exactly, and x = 6 prints only the click.
		string tmpOut = Play.f_Do("tap " + x + " 0");
		Assert.Contains("sound click", tmpOut);
		Assert.Equal(page, tmpOut.Replace("sound click", "").Trim());
	}

	[Theory]
	[InlineData(AndroidDialogResult.RATED, 1, false)]
	[InlineData(AndroidDialogResult.DECLINED, 2, false)]
	[InlineData(AndroidDialogResult.REMIND, 0, true)]
	[InlineData(AndroidDialogResult.CLOSED, 0, true)]
	public void BackAsksToRateUntilAgreedOrDeclined(AndroidDialogResult answer, int kept, bool askedAgain){
		Play.f_Start(1);
		// At x = 0 is button 3, which opens the rating dialog while no rating answer is stored.
		Assert.Contains("dialog: ", Play.f_Do("tap 0 0"));
		string tmpOut = Play.f_Do("answer " + answer);
		Assert.Equal(answer == AndroidDialogResult.RATED, tmpOut.Contains("page: the game's rating"));
		// Rating stores 1 and declining stores 2. Remind and close leave the unset 0, and only
		// that lets the dialog open again.
		Assert.Equal(kept, PlayerPrefs.GetInt("rate"));
		Assert.Equal(askedAgain, Play.f_Do("tap 0 0").Contains("dialog: "));
	}

	[Fact]
	public void RatingOnceStopsTheBackDialog(){
		Play.f_Start(1);
		// Tapping the rating button at x = -2 is enough to stop the dialog, so the back tap then
		// prints only the click.
		Play.f_Do("tap -2 0");
		Assert.Equal("sound click\n", Play.f_Do("tap 0 0"));
	}

	[Fact]
	public void LanguageArrowsMoveThePanelAStepAndEscapeQuits(){
		Play.f_Start(1);
		Transform tmpPanel = Engine.f_Find<C_LangChoise>().ms_langPanel;
		// One arrow step moves the panel 115 units, and 40 seconds lets the move finish.
		Play.f_Do("lang up", "wait 40");
		Assert.Equal(115f, tmpPanel.position.y);
		Play.f_Do("lang down", "wait 40");
		Assert.Equal(0f, tmpPanel.position.y);
		// A down press one second into the up move leaves the panel at 115 after settling, so that
		// press has no lasting effect.
		Play.f_Do("lang up", "wait 1", "lang down", "wait 40");
		Assert.Equal(115f, tmpPanel.position.y);
		// Escape prints only quit and sets Application.ms_Quit.
		Assert.Equal("quit\n", Play.f_Do("escape"));
		Assert.True(Application.ms_Quit);
	}
}
