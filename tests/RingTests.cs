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
		Vector3 toRing = (scene.rings[0].transform.position - arrow.transform.position).normalized;
		Assert.Equal(toRing.y, arrow.transform.forward.y, 4);
		Assert.Equal(toRing.z, arrow.transform.forward.z, 4);
		scene.rings[0].renderer.isVisible = true;
		Run(0.1f);
		Assert.False(arrow.activeSelf);
	}
}
