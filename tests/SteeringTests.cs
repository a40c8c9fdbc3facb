/*
 * Checks three steering wheels (mouse, touch and an added touch wheel) by grabbing each at its top
 * and dragging around its centre. Each test then reads the wheel's angle, the front wheel's steer
 * angle and the drawn rotation.
 */
using System;
using UnityEngine;
using Xunit;

public class SteeringTests : Scene
{
	[Fact]
	public void MouseWheelTurnsWithTheDragClampsAndSpringsBack()
	{
		Level();
		Direksiyon direksiyon = Get<Direksiyon>("Direksiyon");
		// A drag that starts away from the wheel leaves its angle at 0.
		Run("mouse 600 300 down", "frames 1", "mouse 700 300", "frames 1", "mouse 700 300 up", "frames 1");
		Assert.Equal(0f, direksiyon.EgimiAl());

		Turn(Centre, "mouse {0} {1} down", "mouse {0} {1}", 1);
		Assert.Equal(-90f, direksiyon.EgimiAl(), 2);
		// The steer angle is the wheel angle divided by 8 with its sign flipped, so -90 gives
		// 11.25.
		Assert.Equal(11.25f, Get<WheelCollider>("wheelFL").steerAngle, 2);
		GUI.Draw draw = GUI.draws[0];
		Assert.Equal(90.0, Math.Atan2(draw.matrix.m10, draw.matrix.m00) * 180.0 / Math.PI, 2);
		// The rotation is about the drawn rect's centre, so that point maps to itself.
		Vector2 pivot = draw.matrix.MultiplyPoint(draw.position.center);
		Assert.Equal(0f, Vector2.Distance(pivot, draw.position.center), 3);

		Run($"mouse {Centre.x + 100f} {Centre.y} up", "frames 45");
		Assert.Equal(0f, direksiyon.EgimiAl());
		TurnToBothStops(direksiyon.EgimiAl, Centre, "mouse {0} {1} down", "mouse {0} {1}", "mouse {0} {1} up");
		Turn(Centre, "mouse {0} {1} down", "mouse {0} {1}", 5, -1);
		// Turned past the stop the other way, the angle holds at 360 and the steer angle at
		// -360/8, which is -45.
		Assert.Equal(-45f, Get<WheelCollider>("wheelFL").steerAngle);
	}

	[Fact]
	public void TouchWheelFollowsOnlyItsFingerAndSteersWhenTheMouseWheelIsOff()
	{
		Level();
		DireksiyonAndroid direksiyon = Get<DireksiyonAndroid>("Direksiyon");
		// Disabling the mouse wheel leaves steering to the touch wheel on the same object.
		Run("set Direksiyon Direksiyon enabled false");
		Turn(Centre, "touch 1 {0} {1} Began", "touch 1 {0} {1} Moved", 1);
		Assert.Equal(-90f, direksiyon.EgimiAl(), 2);
		Assert.Equal(11.25f, Get<WheelCollider>("wheelFL").steerAngle, 2);
		// The grabbing finger stays still while a second finger moves, and the angle must not
		// change.
		Run($"touch 1 {Centre.x + 100f} {Centre.y} Stationary", $"touch 2 {Centre.x - 100f} {Centre.y - 100f} Moved", "frames 1");
		Assert.Equal(-90f, direksiyon.EgimiAl(), 2);
		Run($"touch 1 {Centre.x + 100f} {Centre.y} Ended", "frames 1", "frames 1");
		// The release frame plus one spring step of 8 degrees brings -90 to -82.
		Assert.Equal(-82f, direksiyon.EgimiAl(), 2);
		Run("frames 45");
		Assert.Equal(0f, direksiyon.EgimiAl());
		TurnToBothStops(direksiyon.EgimiAl, Centre, "touch 1 {0} {1} Began", "touch 1 {0} {1} Moved", "touch 1 {0} {1} Ended");
	}

	[Fact]
	public void AddedTouchWheelSizesItselfGrabsTurnsClampsAndSpringsBack()
	{
		Run("screen 1600 900", "load oyunici45", "add rul anddireksiyon", "frames 1");
		anddireksiyon direksiyon = Get<anddireksiyon>("rul");
		// On a 1600 by 900 screen the added wheel places its own centre.
		Assert.Equal(282.4f, direksiyon.direksiyonMerkez.x, 1);
		Assert.Equal(230.9f, direksiyon.direksiyonMerkez.y, 1);
		Turn(direksiyon.direksiyonMerkez, "touch 1 {0} {1} Began", "touch 1 {0} {1} Moved", 1);
		Assert.Equal(-90f, direksiyon.EgimiAl(), 2);
		Run($"touch 1 {direksiyon.direksiyonMerkez.x + 100f} {direksiyon.direksiyonMerkez.y} Ended", "frames 45");
		Assert.Equal(0f, direksiyon.EgimiAl());
		TurnToBothStops(direksiyon.EgimiAl, direksiyon.direksiyonMerkez, "touch 1 {0} {1} Began", "touch 1 {0} {1} Moved", "touch 1 {0} {1} Ended");
	}
}
