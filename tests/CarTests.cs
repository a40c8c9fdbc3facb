/*
 * Checks the car script for each model number from 1 to 5, played through command lines. Each test
 * starts a level, sets pedals, gear, speed or wheel values, runs frames, and asserts torques,
 * speed, centre of mass, steering and wheel-mesh angles.
 */
using UnityEngine;
using Xunit;

public class CarTests : Scene
{
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void PedalsAndGearDriveAndBrakeTheRearWheels(int model)
	{
		Level(model);
		CarControleScript car = Get<CarControleScript>("car");
		WheelCollider rl = Get<WheelCollider>("wheelRL");
		WheelCollider rr = Get<WheelCollider>("wheelRR");
		// The rear motor torque after one driving frame must equal this speed, read before that
		// frame.
		float speed = car.speed;
		Run("set car CarControleScript ileri true", "frames 1");
		Assert.Equal((speed, speed), (rl.motorTorque, rr.motorTorque));
		Run("set car CarControleScript ileri false", "set car CarControleScript geri true", "frames 1");
		Assert.Equal((70f, 70f), (rl.brakeTorque, rr.brakeTorque));
		Run("set car CarControleScript geri false", "frames 1");
		// Letting go of geri clears the motor torque but keeps the 70 brake torque; only pressing
		// ileri again clears it, as the next step checks.
		Assert.Equal((0f, 0f, 70f, 70f), (rl.motorTorque, rr.motorTorque, rl.brakeTorque, rr.brakeTorque));
		Run("set car CarControleScript ileri true", "frames 1");
		Assert.Equal((0f, 0f), (rl.brakeTorque, rr.brakeTorque));
		Run("set car CarControleScript ileri false", "set car CarControleScript geri true", "frames 1", "set car CarControleScript geri false");
		// Read again because the frames above may change the speed; in reverse, with dg false, the
		// expected torque is its negative.
		speed = car.speed;
		Run("set vites vites dg false", "set car CarControleScript ileri true", "frames 1");
		Assert.Equal((-speed, -speed, 0f, 0f), (rl.motorTorque, rr.motorTorque, rl.brakeTorque, rr.brakeTorque));
		// With both pedals pressed, torques written by hand onto wheelRR are still 5 after the
		// frame, so in that state the script writes neither.
		Run("set car CarControleScript geri true", "set wheelRR WheelCollider motorTorque 5", "set wheelRR WheelCollider brakeTorque 5", "frames 1");
		Assert.Equal((5f, 5f), (rr.motorTorque, rr.brakeTorque));
	}

	/// <summary>
	/// For model 1, the rows sit on each edge and half a unit outside it. Driving, 15 and 21 lose
	/// 0.01 while 14.5 and 21.5 are left alone. Coasting with gear 0, 14 and 20 gain 0.051 while
	/// 13.5 and 20.5 stay.
	/// </summary>
	[Theory]
	[InlineData(1, 21f, 1, 20.99f)]
	[InlineData(1, 15f, 1, 14.99f)]
	[InlineData(1, 21.5f, 1, 21.5f)]
	[InlineData(1, 14.5f, 1, 14.5f)]
	[InlineData(1, 15f, -1, 14.99f)]
	[InlineData(1, 21.5f, -1, 21.5f)]
	[InlineData(1, 14f, 0, 14.051f)]
	[InlineData(1, 20f, 0, 20.051f)]
	[InlineData(1, 13.5f, 0, 13.5f)]
	[InlineData(1, 20.5f, 0, 20.5f)]
	[InlineData(2, 17f, 1, 16.99f)]
	[InlineData(2, 12f, -1, 11.99f)]
	[InlineData(2, 11f, 0, 11.051f)]
	[InlineData(3, 12f, 1, 11.99f)]
	[InlineData(3, 17f, -1, 16.99f)]
	[InlineData(3, 16f, 0, 16.051f)]
	[InlineData(4, 17f, 1, 16.99f)]
	[InlineData(4, 12f, -1, 11.99f)]
	[InlineData(4, 11f, 0, 11.051f)]
	[InlineData(5, 7f, 1, 6.99f)]
	[InlineData(5, 12f, -1, 11.99f)]
	[InlineData(5, 11f, 0, 11.051f)]
	public void SpeedDecaysWhileDrivingAndRecoversOtherwiseInsideItsBand(int model, float speed, int gear, float expected)
	{
		Level(model);
		Run($"set car CarControleScript speed {speed}", $"set vites vites dg {gear > 0}", $"set car CarControleScript ileri {gear != 0}", "frames 1");
		// Compared after rounding both values to three decimals.
		Assert.Equal(expected, Get<CarControleScript>("car").speed, 3);
	}

	/// <summary>
	/// Model 1's windows, 30 to 46 and 314 to 330 degrees, mirror each other about 0, and model
	/// 2's, 45 to 60 and 120 to 135, mirror about 90. Half a degree outside any edge leaves the
	/// speed of 24 untouched on both frames.
	/// </summary>
	[Theory]
	[InlineData(1, 30f, 28f, 17f)]
	[InlineData(1, 46f, 28f, 17f)]
	[InlineData(1, 314f, 28f, 17f)]
	[InlineData(1, 330f, 28f, 17f)]
	[InlineData(1, 29.5f, 24f, 24f)]
	[InlineData(1, 46.5f, 24f, 24f)]
	[InlineData(1, 313.5f, 24f, 24f)]
	[InlineData(1, 330.5f, 24f, 24f)]
	[InlineData(2, 45f, 22f, 17f)]
	[InlineData(2, 60f, 22f, 17f)]
	[InlineData(2, 120f, 22f, 17f)]
	[InlineData(2, 135f, 22f, 17f)]
	[InlineData(2, 44.5f, 24f, 24f)]
	[InlineData(2, 60.5f, 24f, 24f)]
	[InlineData(2, 119.5f, 24f, 24f)]
	[InlineData(2, 135.5f, 24f, 24f)]
	[InlineData(3, 50f, 22f, 17f)]
	[InlineData(3, 125f, 22f, 17f)]
	[InlineData(4, 50f, 22f, 17f)]
	[InlineData(4, 125f, 22f, 17f)]
	[InlineData(5, 50f, 17f, 11.9f)]
	[InlineData(5, 125f, 17f, 11.9f)]
	public void FrontWheelYawInTheTurnWindowSetsTheTurnSpeedUntilItLeaves(int model, float yaw, float inWindow, float afterLeaving)
	{
		Level(model);
		CarControleScript car = Get<CarControleScript>("car");
		Run("set car CarControleScript speed 24");
		// Written on the transform directly, because the set command converts text with
		// Convert.ChangeType, which cannot make a Vector3.
		Get<Transform>("wheelFLTrans").localEulerAngles = new Vector3(0f, yaw, 0f);
		Run("frames 1");
		Assert.Equal(inWindow, car.speed, 3);
		Run("frames 1");
		Assert.Equal(afterLeaving, car.speed, 3);
	}

	[Theory]
	[InlineData(1, -0.1f)]
	[InlineData(2, 0.6f)]
	[InlineData(3, 0f)]
	public void ModelSetsTheCentreOfMassHeight(int model, float y)
	{
		Level(model);
		Assert.Equal(y, Get<Rigidbody>("car").centerOfMass.y);
	}

	[Theory]
	[InlineData(1, false, 0f, 331.2f, 0f)]
	[InlineData(1, true, 0f, 331.2f, 0f)]
	[InlineData(2, false, 90f, 28.8f, 0f)]
	[InlineData(2, true, 90f, 28.8f, 0f)]
	[InlineData(3, false, 90f, 28.8f, 0f)]
	[InlineData(3, true, 90f, 28.8f, 0f)]
	[InlineData(4, false, 90f, 28.8f, 0f)]
	[InlineData(4, true, 90f, 28.8f, 0f)]
	[InlineData(5, false, 90f, 28.8f, 331.2f)]
	[InlineData(5, true, 90f, 28.8f, 331.2f)]
	public void FrontWheelsFollowTheSteeringWheelAndMeshesSpinFromRpm(int model, bool touch, float yawOffset, float frontSpin, float secondPairSpin)
	{
		Level(model);
		foreach (string wheel in new[] { "wheelFL", "wheelFR", "wheelRL", "wheelRR", "wheelRL2", "wheelRR2" })
		{
			// At 120 rpm and the 0.02 s step, a wheel turns 120 / 60 × 360 × 0.02 = 14.4 degrees;
			// the expected 28.8 is twice that, and 331.2 is -28.8 read back through the [0, 360)
			// wrap.
			Run($"set {wheel} WheelCollider rpm 120");
		}
		// The frame loop skips a disabled script, so in the touch rows the mouse-driven Direksiyon
		// does not steer.
		Run($"set Direksiyon Direksiyon enabled {!touch}");
		if (touch)
		{
			Turn(Centre, "touch 1 {0} {1} Began", "touch 1 {0} {1} Moved", 1);
		}
		else
		{
			Turn(Centre, "mouse {0} {1} down", "mouse {0} {1}", 1);
		}
		float steer = -(touch ? Get<DireksiyonAndroid>("Direksiyon").EgimiAl() : Get<Direksiyon>("Direksiyon").EgimiAl()) / 8f;
		Assert.Equal(11.25f, steer, 2);
		foreach (string front in new[] { "wheelFL", "wheelFR" })
		{
			float steerAngle = Get<WheelCollider>(front).steerAngle;
			Vector3 mesh = Get<Transform>(front + "Trans").localEulerAngles;
			Assert.Equal(steer, steerAngle, 3);
			// Model 1's front meshes have no yaw offset; the others sit 90 degrees round, so at
			// 11.25 of steer they read 101.25.
			Assert.Equal(steerAngle + yawOffset, mesh.y, 3);
			Assert.Equal(frontSpin, mesh.z, 3);
		}
		Assert.Equal(331.2f, Get<Transform>("wheelRLTrans").localEulerAngles.z, 3);
		Assert.Equal(331.2f, Get<Transform>("wheelRRTrans").localEulerAngles.z, 3);
		Assert.Equal(secondPairSpin, Get<Transform>("wheelRLTrans2").localEulerAngles.z, 3);
		Assert.Equal(secondPairSpin, Get<Transform>("wheelRRTrans2").localEulerAngles.z, 3);
	}
}
