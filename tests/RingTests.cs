/*
 * Tests of the ring chain, with LevelScene.FlyThrough standing in for physics: the arrow toward an
 * off-screen ring, and passing rings in order.
 */
using UnityEngine;
using Xunit;

public class RingTests : GameTest
{
	[Fact]
	public void ArrowFacesTheActiveRingWhileItIsOffScreen()
	{
		StartLevel(0);
		Run(0.1f);
		GameObject arrow = ui.playerFlighter.ringIndicateArrow;
		Assert.True(arrow.activeSelf);
		Assert.True(scene.rings[0].GetComponent<RingSign>().indicator.renderer.material.color.a > 0f);
		Vector3 toRing = (scene.rings[0].transform.position - arrow.transform.position).normalized;
		// The arrow sits at the origin and the ring at (0, 50, 300), so x is 0 in both and only y
		// and z are compared.
		Assert.Equal(toRing.y, arrow.transform.forward.y, 4);
		Assert.Equal(toRing.z, arrow.transform.forward.z, 4);
		scene.rings[0].renderer.isVisible = true;
		Run(0.1f);
		Assert.False(arrow.activeSelf);
	}

	[Fact]
	public void PassingTheActiveRingHandsOnToTheNext()
	{
		StartLevel(0);
		scene.FlyThrough(0);
		Assert.Equal(2, GlobalScripts.LevelTargetCount);
		Assert.Equal(1, ui.ringsRemaining);
		Assert.Equal(ui.ringPassedSound, ui.otherAudioSource.played[ui.otherAudioSource.played.Count - 1]);
		Assert.True(scene.rings[1].GetComponent<RingSign>().signing);
		Run(0.1f);
		Assert.False(scene.rings[0]);
	}

	[Fact]
	public void RingsCountOnlyThePlayerThroughTheSigningRing()
	{
		StartLevel(0);
		// A non-player collider, and the player at a ring not yet signing, should leave all three
		// targets.
		scene.triggers[0].SendMessage("OnTriggerEnter", new GameObject("Bird").AddComponent<BoxCollider>());
		scene.FlyThrough(1);
		Assert.Equal(3, GlobalScripts.LevelTargetCount);
		scene.FlyThrough(0);
		scene.FlyThrough(1);
		int sounds = ui.otherAudioSource.played.Count;
		// The last ring empties both counts without another passed sound.
		scene.FlyThrough(2);
		Assert.Equal(0, GlobalScripts.LevelTargetCount);
		Assert.Equal(0, ui.ringsRemaining);
		Assert.Equal(sounds, ui.otherAudioSource.played.Count);
	}
}
