/*
 * Tests level 2, where a tap either scrolls one puddle spacing of 35.5 units or jumps. Each test
 * loads the level through Play, then reads printed lines, transforms and c_MainGame's fields.
 * f_Scrolled finishes one scroll first so a puddle is ready for jumping. Tests skip ahead by
 * writing fields such as the random jump count, or by adding dirt layers directly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Level 2: the whole screen takes the taps; a scroll takes 35.5 / 8 s.</summary>
public class PuddleTests {

	private static c_MainGame f_Scrolled(){
		Play.f_Start(2);
		// Five seconds covers a full scroll, which takes 35.5 / 8 = 4.4375 s.
		Play.f_Do("tap 0 0", "wait 5");
		return Engine.f_Find<c_MainGame>();
	}

	[Fact]
	public void ATapScrollsOnePuddleIgnoringTapsDuringTheMove(){
		Play.f_Start(2);
		c_MainGame tmpMain = Engine.f_Find<c_MainGame>();
		// The second tap lands mid-scroll and is ignored, so startMove is printed once.
		string tmpOut = Play.f_Do("tap 0 0", "wait 1", "tap 0 0");
		Assert.Equal(1, Play.f_Count(tmpOut, "startMove"));
		Assert.Contains("Peppa run0 on", tmpOut);
		Assert.True(tmpMain.mc_bgMove.ms_BgAll.position.x < 0 && tmpMain.mc_bgMove.ms_Stairs.position.x < 0);
		Assert.False(tmpMain.m_CanTouch);
		tmpOut = Play.f_Do("wait 4");
		// After 1 + 4 s the scroll is done and the dirt parent sits at exactly -35.5. Each
		// character splashes in one small puddle.
		Assert.Equal(-35.5f, tmpMain.mc_Dirty.ms_Dirtyparent.position.x);
		Assert.Equal(2, Play.f_Count(tmpOut, "particles splash"));
		Assert.Equal(2, Play.f_Count(tmpOut, "sound small puddle"));
		Assert.Contains("Peppa stop on", tmpOut);
		Assert.True(tmpMain.m_DirtyIsReady && tmpMain.m_CanTouch);
		Assert.InRange(tmpMain.m_RandonJumpCount, 1, 2);
		Assert.False(tmpMain.mc_bgMove.s_Move);
	}

	[Fact]
	public void BackgroundLoopsAtItsThreshold(){
		C_BGMove tmpBg = f_Scrolled().mc_bgMove;
		// -18.6 is past the loop threshold, so within 0.1 s the background wraps back to between
		// -1 and 0.
		tmpBg.ms_BgAll.position = new Vector3(-18.6f, 0, 0);
		tmpBg.s_Move = true;
		Play.f_Do("wait 0.1");
		Assert.InRange(tmpBg.ms_BgAll.position.x, -1f, 0f);
	}

	[Fact]
	public void JumpsUntilTheRandomCountThenBothGetADirtLayer(){
		c_MainGame tmpMain = f_Scrolled();
		// With the count forced to 2, the first tap jumps without adding a dirt layer. The second
		// tap adds layer 1 to both characters and ends the jumping.
		tmpMain.m_RandonJumpCount = 2;
		string tmpOut = Play.f_Do("tap 0 0", "wait 1.2");
		Assert.Contains("Peppa jump on", tmpOut);
		Assert.Contains("Djorge jump on", tmpOut);
		Assert.Contains("sound smile", tmpOut);
		Assert.Contains("sound large puddle", tmpOut);
		Assert.DoesNotContain("sound small puddle", tmpOut);
		Assert.False(tmpMain.ml_DirtyPeppa[0].activeSelf);
		tmpOut = Play.f_Do("tap 0 0", "wait 1.2");
		Assert.Contains("Peppa dirt 1 shown", tmpOut);
		Assert.Contains("Djorge dirt 1 shown", tmpOut);
		Assert.False(tmpMain.m_DirtyIsReady);
		Assert.Contains("startMove", Play.f_Do("tap 0 0"));
		// ms_Out still holds the last tap's output, so this checks that running after one layer
		// uses run1.
		Assert.Contains("Peppa run1 on", Play.ms_Out.ToString());
	}

	[Fact]
	public void APuddleLeavingTheViewMovesAheadOfTheOthers(){
		f_Scrolled();
		// After four scrolls the five puddles still sit 35.5 apart, from 0 to 142. Puddles that
		// left the view were moved ahead rather than lost.
		Play.f_Do("tap 0 0", "wait 5", "tap 0 0", "wait 5", "tap 0 0", "wait 5");
		List<float> tmpXs = new List<float>();
		foreach(C_DirtyPrefab tmpP in Engine.f_Find<C_Dirty>().ml_DirtyPref)
			tmpXs.Add(tmpP.f_getPos().x);
		tmpXs.Sort();
		Assert.Equal(new List<float>{ 0, 35.5f, 71, 106.5f, 142 }, tmpXs);
	}

	[Fact]
	public void AfterTenLayersBothFallAndTheWashSceneLoads(){
		c_MainGame tmpMain = f_Scrolled();
		// Nine layers are added directly, so the next jump prints layer 10 while both counters
		// read 9.
		for(int i = 0; i < 9; i++){
			tmpMain.f_SetDirtyPeppa();
			tmpMain.f_SetDirtyDjorge();
		}
		tmpMain.m_RandonJumpCount = 1;
		string tmpOut = Play.f_Do("tap 0 0", "wait 1.2");
		Assert.Contains("Peppa dirt 10 shown", tmpOut);
		Assert.Equal(9, tmpMain.m_DirtypeppaCount);
		Assert.Equal(9, tmpMain.m_DjorgeDyrtyCount);
		Assert.Contains("Peppa fall on", tmpOut);
		Assert.Contains("Djorge fall on", tmpOut);
		tmpOut += Play.f_Do("tap 0 0", "wait 3");
		// Across both calls stop is printed once and startMove never, so the tap after the fall
		// does not scroll.
		Assert.Equal(1, Play.f_Count(tmpOut, "stop\n"));
		Assert.DoesNotContain("startMove", tmpOut);
		Assert.Contains("sound scene switch", tmpOut);
		Assert.Contains("load level 4", tmpOut);
		Assert.NotNull(Engine.f_Find<C_MainGame>());
	}

	[Fact]
	public void EscapeLoadsTheMenu(){
		Play.f_Start(2);
		Assert.Contains("load level 1", Play.f_Do("escape"));
		Assert.NotNull(Engine.f_Find<C_MainMenu>());
	}
}
