/*
 * Tests level 4's washing through Play by dragging the brush with down, move and up commands at
 * the coordinates in the class summary. Dirt progress is read from the alpha of C_MainGame's dirt
 * renderers. f_Clean zeroes those alphas directly to skip scrubbing. The tests then check the
 * brush colour, the joy and door effects, and the tapped or timed move to level 2.
 */
using UnityEngine;
using Xunit;

/// <summary>Level 4: the brush rests at (0, -4), Peppa's first dirt lies at (-6, 1), the doors at (7, 0).</summary>
public class WashTests {

	private static C_MainGame f_Wash(){
		Play.f_Start(4);
		return Engine.f_Find<C_MainGame>();
	}

	/// <summary>
	/// Marks dirts from..from + count - 1 as clean by setting their alpha to 0.
	/// </summary>
	private static void f_Clean(C_MainGame main, int from, int count){
		for(int i = from; i < from + count; i++)
			main.ml_DirtyRender[i].color = new Color(1, 1, 1, 0);
	}

	[Fact]
	public void TheBrushFollowsThePointerAndFadesTheDirtUntilItsColliderIsOff(){
		C_MainGame tmpMain = f_Wash();
		SpriteRenderer tmpDirt = tmpMain.ml_DirtyRender[0];
		// The brush is pressed at its rest point (0, -4) and dragged onto the first dirt at (-6,
		// 1) over 0.3 s.
		string tmpOut = Play.f_Do("down 0 -4", "move -6 1 0.3", "wait 0.5");
		Assert.NotNull(tmpMain.mc_Brush);
		Assert.Contains("brush blick on", tmpOut);
		Assert.Equal(1, Play.f_Count(tmpOut, "sound washing"));
		// Scrubbing fades the dirt part way and lowers the brush's red below 1.
		Assert.InRange(tmpDirt.color.a, 0.01f, 0.9f);
		Assert.True(tmpMain.mc_Brush.GetComponent<SpriteRenderer>().color.r < 1);
		Play.f_Do("wait 0.6");
		Assert.True(tmpDirt.color.a <= 0);
		// At alpha 0 the dirt's collider is turned off.
		Assert.False(tmpDirt.GetComponent<BoxCollider>().enabled);
		Assert.Contains("brush blick off", Play.f_Do("up"));
		Assert.Null(tmpMain.mc_Brush);
	}

	[Fact]
	public void AtRedSixTenthsTheBrushStopsCleaningUntilRinsedAtTheWashPoint(){
		C_MainGame tmpMain = f_Wash();
		SpriteRenderer tmpBrush = Engine.f_Find<C_WashBrush>().GetComponent<SpriteRenderer>();
		// Red starts at 0.61, just above the 0.6 limit, so a short scrub brings it down to the
		// limit and the bath starts blinking.
		tmpBrush.color = new Color(0.61f, 0.61f, 0.61f, 1);
		string tmpOut = Play.f_Do("down 0 -4", "move -6 1 0.2", "wait 0.3");
		Assert.Contains("bath blinck on", tmpOut);
		float tmpAlpha = tmpMain.ml_DirtyRender[0].color.a;
		Play.f_Do("wait 0.3", "up", "wait 2");
		// Further scrubbing leaves the alpha unchanged while red is at or under 0.6.
		Assert.Equal(tmpAlpha, tmpMain.ml_DirtyRender[0].color.a);
		Assert.True(tmpBrush.color.r <= 0.6f);
		// Dragging from the dirt back to the wash point at (0, -4) rinses red back to about 1.
		tmpOut = Play.f_Do("down -6 1", "move 0 -4 0.2", "wait 0.3", "up", "wait 1");
		Assert.True(tmpBrush.color.r >= 0.99f);
		Assert.Contains("bath blinck off", tmpOut);
		Play.f_Do("down 0 -4", "move -6 1 0.2", "wait 0.3");
		Assert.True(tmpMain.ml_DirtyRender[0].color.a < tmpAlpha);
	}

	[Fact]
	public void NineCleanDirtsOfTenMakeACharacterJoyfulAndBothOpenTheDoors(){
		C_MainGame tmpMain = f_Wash();
		// Indexes 0 to 9 are the first character's ten dirts and 10 to 19 the second's. So this
		// cleans 8 of the first's and 9 of the second's, and only the second becomes joyful.
		f_Clean(tmpMain, 0, 8);
		f_Clean(tmpMain, 10, 9);
		Assert.DoesNotContain("Peppa joy on", Play.f_Do("wait 0.1"));
		Assert.True(tmpMain.ms_AnimatorDjorge.GetBool("joy"));
		// Tapping the doors at (7, 0) does nothing until both characters are joyful.
		Assert.DoesNotContain("interstitial", Play.f_Do("tap 7 0"));
		f_Clean(tmpMain, 8, 1);
		string tmpOut = Play.f_Do("wait 0.1");
		Assert.Contains("Peppa joy on", tmpOut);
		Assert.Contains("doors blick on", tmpOut);
		Assert.Equal(1, Play.f_Count(tmpOut, "sound doors blink"));
		Assert.True(tmpMain.ma_other.loop && tmpMain.ma_other.isPlaying);
		Assert.False(tmpMain.mc_Audio.au_Main.isPlaying);
		tmpOut = Play.f_Do("tap 7 0", "wait 1");
		// The ad is shown directly before the scene switch sound.
		Assert.Contains("interstitial ad shown\nsound scene switch", tmpOut);
		Assert.Contains("load level 2", tmpOut);
	}

	[Fact]
	public void ThirtySecondsAfterPeppaIsCleanTheSceneLeavesOnce(){
		C_MainGame tmpMain = f_Wash();
		f_Clean(tmpMain, 0, 9);
		// Cleaning the first character alone starts a 30 s timer. Nothing leaves at 29.9 s, and
		// exactly one ad and one load follow by 30.9 s.
		Assert.DoesNotContain("load level", Play.f_Do("wait 29.9"));
		string tmpOut = Play.f_Do("wait 1");
		Assert.Equal(1, Play.f_Count(tmpOut, "interstitial ad shown"));
		Assert.Contains("load level 2", tmpOut);
	}

	[Fact]
	public void EscapeLoadsTheMenu(){
		f_Wash();
		Assert.Contains("load level 1", Play.f_Do("escape"));
		Assert.NotNull(Engine.f_Find<C_MainMenu>());
	}
}
