/*
 * Tests one draggable part without loading a level. After Engine.f_Clear it builds a main camera
 * and the part by hand, calls the part's methods directly and advances time with Engine.f_Frame.
 * It checks that a drop off target sends the part home, while a drop on target places, shrinks and
 * hides it.
 */
using UnityEngine;
using Xunit;

public class PartTests {

	[Fact]
	public void APartReturnsWhenDroppedOffTargetAndStaysPlacedOnIt(){
		Engine.f_Clear();
		GameObject tmpCam = new GameObject("camera");
		tmpCam.tag = "MainCamera";
		tmpCam.AddComponent<Camera>();
		C_Part tmpPart = new GameObject("part").AddComponent<C_Part>();
		tmpPart.transform.position = new Vector3(1, 1, 0);
		tmpPart.f_Start();
		Assert.Same(tmpPart, tmpPart.f_ScaleUp());
		Assert.Equal(1.4f, tmpPart.transform.localScale.x);
		Input.mousePosition = new Vector3(4, -2, 0);
		for(int i = 0; i < 60; i++){
			tmpPart.f_Move();
			Engine.f_Frame();
		}
		Assert.True(Vector3.Distance(tmpPart.transform.position, new Vector3(4, -2, 0)) < 0.01f);
		tmpPart.f_IsInPlace(false, Vector3.zero);
		for(int i = 0; i < 120; i++)
			Engine.f_Frame();
		Assert.True(Vector3.Distance(tmpPart.transform.position, new Vector3(1, 1, 0)) <= 0.1f);
		Assert.False(tmpPart.s_SetInPlace);

		tmpPart.f_ScaleUp();
		tmpPart.s_DestScale = new Vector3(0.5f, 0.5f, 0);
		tmpPart.f_IsInPlace(true, new Vector3(5, 5, 0));
		// Once placed on target, f_ScaleUp returns null instead of the part.
		Assert.Null(tmpPart.f_ScaleUp());
		for(int i = 0; i < 120; i++)
			Engine.f_Frame();
		Assert.Equal(new Vector3(5, 5, 0), tmpPart.transform.position);
		Assert.Equal(0.5f, tmpPart.transform.localScale.x);
		Assert.False(tmpPart.gameObject.activeSelf);
	}
}
