// The host's part: each level's objects, built in code with their public fields set as the level's scene
// would set them. Sprites and sound clips are blank placeholders with a name.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The camera of each level sits at z = -10 and casts its rays from there, so where colliders
/// overlap the one with the smaller z is hit.
/// </summary>
public static class C_Levels {

	/// <summary>Level 1: the seven buttons lie in a row, button i of C_Enums.ButtonType at x = 2i - 6, y = 0.</summary>
	public static void f_Menu(){
		f_Camera();
		C_MainMenu tmpMenu = new GameObject("menu").AddComponent<C_MainMenu>();
		tmpMenu.mc_Audio = f_Audio();
		tmpMenu.mc_Zatemnenie = f_Fade();
		tmpMenu.mc_RateUs = tmpMenu.gameObject.AddComponent<C_RateUs>();
		tmpMenu.mc_Locale = tmpMenu.gameObject.AddComponent<C_Locale>();
		// One title per language; C_Locale.f_Start shows only the one whose list matches
		// C_MainMenu.me_Locale.
		tmpMenu.mc_Locale.ml_English.Add(new GameObject("English title"));
		tmpMenu.mc_Locale.ml_Russian.Add(new GameObject("Russian title"));
		tmpMenu.mc_SoundChek = new GameObject("sound toggle").AddComponent<C_SoundCheck>();
		// Button i takes enum value i, so ePlay lands at x = -6 and eMenu at x = 6; with the
		// default 1 by 1 box a tap hits button i only when |x - (2i - 6)| < 0.5 and |y| < 0.5.
		for(int i = 0; i < 7; i++){
			GameObject tmpBut = f_Obj("button " + (C_Enums.ButtonType)i, 2 * i - 6, 0, 0, "but_menu");
			tmpBut.AddComponent<BoxCollider>();
			tmpBut.AddComponent<C_ButtonType>().me_ButtonType = (C_Enums.ButtonType)i;
		}
		new GameObject("language arrows").AddComponent<C_LangChoise>().ms_langPanel = new GameObject("language panel").transform;
	}

	/// <summary>
	/// Level 2: the characters stand at x = -1 and 1 with their shoes at y = -3, where each puddle
	/// arrives; the whole screen takes the taps.
	/// </summary>
	public static void f_Puddles(){
		f_Camera();
		c_MainGame tmpMain = new GameObject("puddle game").AddComponent<c_MainGame>();
		tmpMain.mc_Audio = f_Audio();
		tmpMain.mc_zatemn = f_Fade();
		tmpMain.mc_bgMove = new GameObject("scenery").AddComponent<C_BGMove>();
		tmpMain.mc_bgMove.ms_BgAll = new GameObject("background").transform;
		tmpMain.mc_bgMove.ms_Stairs = new GameObject("stairs").transform;
		// At z = -1 the screen box is nearer the camera than the shoes at z = 0, so any tap with
		// |x| < 20 and |y| < 10 hits the screen, not the shoes.
		f_Obj("screen", 0, 0, -1, "pres_screen").AddComponent<BoxCollider>().size = new Vector3(40, 20, 0);
		tmpMain.ms_PeppaAnimator = f_Character("Peppa", -1, tmpMain.ml_DirtyPeppa);
		tmpMain.ms_DjorgeAnimator = f_Character("Djorge", 1, tmpMain.ml_DirtyDjorge);
		// The control scripts sit on the animators' objects because a clip event's message goes to
		// the scripts of the animator's object.
		tmpMain.ms_PeppaAnimator.gameObject.AddComponent<C_PepaControl>().mc_main = tmpMain;
		tmpMain.ms_DjorgeAnimator.gameObject.AddComponent<C_DjorgeControl>().mc_main = tmpMain;
		// When Peppa's jump bool turns on, f_StartSmile follows 0.3 s later and fSetJumpCount 1 s
		// later; the fall bool sends f_LoadLevel after 1.5 s.
		tmpMain.ms_PeppaAnimator.f_ClipEvent("jump", 0.3f, "f_StartSmile");
		tmpMain.ms_PeppaAnimator.f_ClipEvent("jump", 1.0f, "fSetJumpCount");
		tmpMain.ms_PeppaAnimator.f_ClipEvent("fall", 1.5f, "f_LoadLevel");

		tmpMain.mc_Dirty = new GameObject("puddles").AddComponent<C_Dirty>();
		tmpMain.mc_Dirty.ms_Dirtyparent = f_Obj("puddle parent", 0, -3, 0, "Untagged").transform;
		tmpMain.mc_Dirty.ml_DirtySprite.Add(new Sprite { name = "puddle 1" });
		tmpMain.mc_Dirty.ml_DirtySprite.Add(new Sprite { name = "puddle 2" });
		GameObject tmpPrefab = new GameObject("puddle");
		// The scale stretches the default box to 3 by 1, so a puddle's collider reaches 1.5 either
		// side of its centre and 0.5 above and below.
		tmpPrefab.transform.localScale = new Vector3(3, 1, 1);
		tmpPrefab.AddComponent<BoxCollider>();
		C_DirtyPrefab tmpPuddle = tmpPrefab.AddComponent<C_DirtyPrefab>();
		tmpPuddle.msr_Renderer = tmpPrefab.AddComponent<SpriteRenderer>();
		GameObject tmpSplash = new GameObject("splash");
		// The splash must be parented before f_Prefab, which walks the children and takes each out
		// of the level with the template.
		tmpSplash.transform.parent = tmpPrefab.transform;
		tmpPuddle.ms_Partical = tmpSplash.AddComponent<ParticleSystem>();
		// Out of the level's object list, the template is not updated, does not collide and cannot
		// be tapped.
		Engine.f_Prefab(tmpPrefab);
		tmpMain.mc_Dirty.ms_DirtyPrefab = tmpPrefab;
	}

	private static Animator f_Character(string name, float x, List<GameObject> dirt){
		GameObject tmpC = f_Obj(name, x, 0, 0, "Untagged");
		// Ten dirt marks per character, named 1 to 10, start hidden and go into the given list in
		// that order.
		for(int i = 1; i <= 10; i++){
			GameObject tmpD = new GameObject(name + " dirt " + i);
			tmpD.transform.parent = tmpC.transform;
			tmpD.SetActive(false);
			dirt.Add(tmpD);
		}
		GameObject tmpShoes = f_Obj(name + " shoes", x, -3, 0, "shoes" + name);
		tmpShoes.AddComponent<BoxCollider>();
		tmpShoes.transform.parent = tmpC.transform;
		return tmpC.AddComponent<Animator>();
	}

	/// <summary>
	/// Level 4: the brush rests on its wash point at (0, -4); Peppa's dirt lies at x = -6..-2, Djorge's at
	/// x = 0..4, each at y = 1 (first five) and -1 (next five); the doors stand at (7, 0), 2 wide, 4 high.
	/// </summary>
	public static void f_Wash(){
		f_Camera();
		C_MainGame tmpMain = new GameObject("wash game").AddComponent<C_MainGame>();
		tmpMain.mc_Audio = f_Audio();
		tmpMain.mc_zatemnenie = f_Fade();
		// Peppa stands at x = -4 and Djorge at 2, the middle of each one's five dirt columns.
		tmpMain.ms_AnimatorPepa = f_Obj("Peppa", -4, 0, 0, "Untagged").AddComponent<Animator>();
		tmpMain.ms_AnimatorDjorge = f_Obj("Djorge", 2, 0, 0, "Untagged").AddComponent<Animator>();
		for(int i = 0; i < 20; i++){
			// Owner comes from i < 10, column from i % 5, row from i % 10 < 5: i = 7 gives Peppa
			// dirt 8 at (-4, -1), i = 13 gives Djorge dirt 4 at (3, 1).
			GameObject tmpD = f_Obj((i < 10 ? "Peppa" : "Djorge") + " dirt " + (i % 10 + 1), (i < 10 ? -6 : 0) + i % 5, i % 10 < 5 ? 1 : -1, 0, "dirty");
			tmpD.AddComponent<BoxCollider>();
			tmpMain.ml_DirtyRender.Add(tmpD.AddComponent<SpriteRenderer>());
		}
		GameObject tmpDoors = f_Obj("doors", 7, 0, 0, "doors");
		// At scale 1 the half extents are 1 and 2, so the doors cover x from 6 to 8 and y from -2
		// to 2.
		tmpDoors.AddComponent<BoxCollider>().size = new Vector3(2, 4, 0);
		tmpMain.ms_DoorsAn = tmpDoors.AddComponent<Animator>();
		tmpMain.ma_other = new GameObject("other sound").AddComponent<AudioSource>();
		tmpMain.ms_AuClipBlink = f_Clip("doors blink", 1);

		// At z = -1 the brush is nearer the camera than the dirt at z = 0, so where they overlap a
		// raycast finds the brush.
		GameObject tmpBrush = f_Obj("brush", 0, -4, -1, "g1");
		tmpBrush.AddComponent<SpriteRenderer>();
		tmpBrush.AddComponent<BoxCollider>();
		C_WashBrush tmpWash = tmpBrush.AddComponent<C_WashBrush>();
		tmpWash.mc_Audio = tmpMain.mc_Audio;
		tmpWash.ms_Animator = tmpBrush.AddComponent<Animator>();
		tmpWash.ms_WashPoint = f_Obj("wash point", 0, -4, -1, "Untagged").transform;
		tmpWash.ms_Vanna = f_Obj("bath", 0, -4.5f, 0, "Untagged").AddComponent<Animator>();
	}

	private static GameObject f_Obj(string name, float x, float y, float z, string tag){
		GameObject tmpGo = new GameObject(name);
		tmpGo.tag = tag;
		tmpGo.transform.position = new Vector3(x, y, z);
		return tmpGo;
	}

	private static void f_Camera(){
		// The MainCamera tag lets Camera.main find it; the default view reaches 5 up and down and
		// about 8.9 to each side.
		f_Obj("camera", 0, 0, -10, "MainCamera").AddComponent<Camera>();
	}

	private static C_Zatemnenie f_Fade(){
		// At z = -5 the fade lies between camera and scene, its 40 by 20 scale covers the view,
		// and with no collider taps pass through it.
		GameObject tmpGo = f_Obj("fade", 0, 0, -5, "Untagged");
		tmpGo.transform.localScale = new Vector3(40, 20, 1);
		C_Zatemnenie tmpFade = tmpGo.AddComponent<C_Zatemnenie>();
		tmpFade.msr_Renderer = tmpGo.AddComponent<SpriteRenderer>();
		return tmpFade;
	}

	private static C_Audio f_Audio(){
		C_Audio tmpA = new GameObject("audio").AddComponent<C_Audio>();
		tmpA.au_Main = tmpA.gameObject.AddComponent<AudioSource>();
		tmpA.au_Effects = tmpA.gameObject.AddComponent<AudioSource>();
		// Lengths in seconds set how long isPlaying stays true: the 1 s washing clip starts again
		// after 60 frames of dragging.
		tmpA.ms_VoisePuddles = f_Clip("voice of the puddle scene", 4);
		tmpA.ms_VoiseWash = f_Clip("voice of the wash scene", 4);
		tmpA.ms_Click = f_Clip("click", 0.2f);
		tmpA.ms_Switch = f_Clip("scene switch", 1);
		tmpA.ms_SmallPuddles = f_Clip("small puddle", 0.5f);
		tmpA.ms_LargePuddles = f_Clip("large puddle", 0.5f);
		tmpA.ms_SmilePuddles = f_Clip("smile", 1);
		tmpA.ms_Washing = f_Clip("washing", 1);
		return tmpA;
	}

	private static AudioClip f_Clip(string name, float length){
		return new AudioClip { name = name, length = length };
	}
}
