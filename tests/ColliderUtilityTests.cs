using Galmeza;
using UnityEngine;
using Xunit;

public class ColliderUtilityTests
{
	[Fact]
	public void PointCircleAndLine()
	{
		Assert.True(ColliderUtility.ContaintsCircleToPoint(new Vector2(1, 1), 2f, new Vector2(1, 3)));
		Assert.False(ColliderUtility.ContaintsCircleToPoint(new Vector2(1, 1), 2f, new Vector2(3, 3)));
		Assert.True(ColliderUtility.CheckCircleToCircle(Vector2.zero, 1f, new Vector2(3, 0), 2f));
		Assert.False(ColliderUtility.CheckCircleToCircle(Vector2.zero, 1f, new Vector2(3.1f, 0), 2f));
		Assert.True(ColliderUtility.CheckCircleToLine(new Vector2(5, 0.9f), 1f, Vector2.zero, new Vector2(10, 0)));
		Assert.False(ColliderUtility.CheckCircleToLine(new Vector2(5, 1.1f), 1f, Vector2.zero, new Vector2(10, 0)));
		// Past either end of the segment is left to the callers' point tests.
		Assert.False(ColliderUtility.CheckCircleToLine(new Vector2(-0.5f, 0), 1f, Vector2.zero, new Vector2(10, 0)));
		Assert.False(ColliderUtility.CheckCircleToLine(new Vector2(10.5f, 0), 1f, Vector2.zero, new Vector2(10, 0)));
	}

	[Fact]
	public void RotatedRectangleHitsCornersEdgesAndInside()
	{
		Vector2 size = new Vector2(10, 2);
		Assert.True(ColliderUtility.CheckCircleToRectangle(new Vector2(4, 0), 0.5f, Vector2.zero, size, 0f));
		Assert.False(ColliderUtility.CheckCircleToRectangle(new Vector2(0, 4), 0.5f, Vector2.zero, size, 0f));
		// Turned by 90 degrees the long side lies along y.
		Assert.True(ColliderUtility.CheckCircleToRectangle(new Vector2(0, 4), 0.5f, Vector2.zero, size, 90f));
		Assert.False(ColliderUtility.CheckCircleToRectangle(new Vector2(4, 0), 0.5f, Vector2.zero, size, 90f));
		Assert.True(ColliderUtility.CheckCircleToRectangle(new Vector2(5.5f, 1.5f), 0.8f, Vector2.zero, size, 0f));
		Assert.True(ColliderUtility.CheckCircleToRectangle(new Vector2(0, 1.5f), 0.6f, Vector2.zero, size, 0f));
	}

	[Fact]
	public void FanFacingPlusXHitsItsOwnSideAndEdgeEnds()
	{
		// Angles run from +y toward +x: a fan at 90 degrees faces +x, 60 degrees wide, 10 long.
		Assert.True(ColliderUtility.CheckCircleToFan(new Vector2(5, 0), 1f, Vector2.zero, 90f, 60f, 10f));
		Assert.False(ColliderUtility.CheckCircleToFan(new Vector2(-5, 0), 3f, Vector2.zero, 90f, 60f, 10f));
		Assert.False(ColliderUtility.CheckCircleToFan(new Vector2(0, 5), 1f, Vector2.zero, 90f, 60f, 10f));
		// Just outside the upper edge, beyond the arc, but touching the edge's end point.
		Assert.True(ColliderUtility.CheckCircleToFan(new Vector2(8.437f, 5.908f), 1f, Vector2.zero, 90f, 60f, 10f));
	}

	[Fact]
	public void XzPlaneConversions()
	{
		Assert.Equal(new Vector2(1, 3), ColliderUtility.ConvertVector2(new Vector3(1, 2, 3)));
		Assert.Equal(new Vector3(1, 0, 3), ColliderUtility.ConvertVector3(new Vector2(1, 3)));
	}
}
