/*
 * Each frame, this sets torque on the rear WheelColliders for whichever of car1 to car5 is flagged
 * on the butunislemler component of butunis. ileri and geri choose between drive, brake and
 * cutting the motor, and the dg flag of vites sets the sign of the drive torque. speed drifts
 * inside a band for each car, and jumps to a fixed value while wheelFLdonmeacisi's yaw is inside
 * set windows. Steering comes from Direksiyon when it is enabled, otherwise from
 * DireksiyonAndroid, and then the wheel meshes are spun and turned to match.
 */
using System;
using UnityEngine;

[Serializable]
public class CarControleScript : MonoBehaviour
{
	public GameObject butunis;

	/// <summary>
	/// This is the torque size given to the rear colliders. It persists across frames and Update
	/// nudges it each frame, so its value depends on the car flag and on how long each band has
	/// held.
	/// </summary>
	public float speed = 20;

	/// <summary>
	/// With ileri alone it drives, with geri alone it brakes, and with neither the motor is cut.
	/// With both true, no torque is touched and last frame's values stay.
	/// </summary>
	public bool ileri;

	public bool geri;

	public GameObject vitess;

	private Direksiyon direksiyon;

	private DireksiyonAndroid direksiyonAndroid;

	public WheelCollider wheelFL;

	public WheelCollider wheelFR;

	public WheelCollider wheelRL;

	public WheelCollider wheelRR;

	public WheelCollider wheelRL2;

	public WheelCollider wheelRR2;

	public Transform wheelFLTrans;

	public Transform wheelFRTrans;

	public Transform wheelRLTrans;

	public Transform wheelRRTrans;

	public Transform wheelRLTrans2;

	public Transform wheelRRTrans2;

	/// <summary>
	/// localEulerAngles.y is read in the range 0 to 360, so the car1 window from 314 to 330 is the
	/// same as minus 46 to minus 30 degrees.
	/// </summary>
	public GameObject wheelFLdonmeacisi;

	public GameObject car;

	public GameObject car2;

	public GameObject car3;

	public GameObject car4;

	public GameObject car5;

	public virtual void Start()
	{
		// Only the y of the centre of mass changes: it is lowered for car1 and raised for car2,
		// and the other cars keep the Rigidbody's own value.
		if (butunis.GetComponent<butunislemler>().car1 == true)
		{
			Vector3 agirlikMerkezi = rigidbody.centerOfMass;
			agirlikMerkezi.y = -0.1f;
			rigidbody.centerOfMass = agirlikMerkezi;
		}
		if (butunis.GetComponent<butunislemler>().car2 == true)
		{
			Vector3 agirlikMerkezi = rigidbody.centerOfMass;
			agirlikMerkezi.y = 0.6f;
			rigidbody.centerOfMass = agirlikMerkezi;
		}
		// Both lookups need a scene object named exactly "Direksiyon". Find returns null
		// otherwise, and the GetComponent call on that null throws.
		direksiyon = GameObject.Find("Direksiyon").GetComponent<Direksiyon>();
		direksiyonAndroid = GameObject.Find("Direksiyon").GetComponent<DireksiyonAndroid>();
	}

	public virtual void Update()
	{
		// The five blocks are separate if statements, so if several flags are set, each runs in
		// turn and the later ones overwrite the torques and steering.
		if (butunis.GetComponent<butunislemler>().car1 == true)
		{
			if (ileri == true && !geri)
			{
				if (vitess.GetComponent<vites>().dg == true)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = speed;
					wheelRL.motorTorque = speed;
					// While driving, speed creeps down by 0.01 per frame inside 15 to 21, so going
					// from 20 to 15 takes about 500 frames.
					if (speed <= 21f && speed >= 15f)
					{
						speed -= 0.01f;
					}
				}
				else if (!vitess.GetComponent<vites>().dg)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = -speed;
					wheelRL.motorTorque = -speed;
					if (speed <= 21f && speed >= 15f)
					{
						speed -= 0.01f;
					}
				}
			}
			else if (speed <= 20f && speed >= 14f)
			{
				// When not driving, speed climbs by 0.051 per frame inside 14 to 20, so 15 gets
				// back above 20 in about 100 frames.
				speed += 0.051f;
			}
			// This runs after the drift step, so each frame inside a yaw window pins speed at 28.
			// On the first frame outside, 28 drops by 11 to 17, which is back inside the drift
			// bands.
			if (wheelFLdonmeacisi.transform.localEulerAngles.y >= 314f && wheelFLdonmeacisi.transform.localEulerAngles.y <= 330f)
			{
				speed = 28f;
			}
			else if (wheelFLdonmeacisi.transform.localEulerAngles.y <= 46f && wheelFLdonmeacisi.transform.localEulerAngles.y >= 30f)
			{
				speed = 28f;
			}
			else if (speed <= 28.1f && speed >= 25.2f)
			{
				speed -= 11f;
			}
			// Braking sets a fixed 70 and leaves motorTorque as it was; only the drive branch
			// clears the brake.
			if (!ileri && geri == true)
			{
				wheelRR.brakeTorque = 70f;
				wheelRL.brakeTorque = 70f;
			}
			if (!ileri && !geri)
			{
				wheelRR.motorTorque = 0f;
				wheelRL.motorTorque = 0f;
			}
			// Unity's truth test treats a missing or destroyed component as false. A full wheel
			// turn of 360 gives minus 45 degrees of steer, and 80 gives minus 10. If neither
			// component exists, the steer angles keep their last values.
			if (direksiyon && direksiyon.enabled)
			{
				wheelFL.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
			}
			else if (direksiyonAndroid)
			{
				wheelFL.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
			}
			// rpm over 60 is revolutions per second, times 360 gives degrees, and times deltaTime
			// gives this frame's roll. For example, 120 rpm at 0.02 s turns the mesh by 14.4
			// degrees.
			wheelFLTrans.Rotate(0f, 0f, wheelFL.rpm / 60f * -360f * Time.deltaTime);
			wheelFRTrans.Rotate(0f, 0f, wheelFR.rpm / 60f * -360f * Time.deltaTime);
			wheelRRTrans.Rotate(0f, 0f, wheelRR.rpm / 60f * -360f * Time.deltaTime);
			wheelRLTrans.Rotate(0f, 0f, wheelRL.rpm / 60f * -360f * Time.deltaTime);
			// Transform returns Euler angles by value, so they are copied, edited and written
			// back; only the yaw is replaced, so the roll just applied is kept.
			Vector3 solAci = wheelFLTrans.localEulerAngles;
			solAci.y = wheelFL.steerAngle;
			wheelFLTrans.localEulerAngles = solAci;
			Vector3 sagAci = wheelFRTrans.localEulerAngles;
			sagAci.y = wheelFR.steerAngle;
			wheelFRTrans.localEulerAngles = sagAci;
		}
		// Same scheme as car1 with lower bands: the drift band is 12 to 17, the recovery band is
		// 11 to 16, and the burst of 22 drops by 5 to 17 on the first frame outside a window.
		if (butunis.GetComponent<butunislemler>().car2 == true)
		{
			if (ileri == true && !geri)
			{
				if (vitess.GetComponent<vites>().dg == true)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = speed;
					wheelRL.motorTorque = speed;
					if (speed <= 17f && speed >= 12f)
					{
						speed -= 0.01f;
					}
				}
				else if (!vitess.GetComponent<vites>().dg)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = -speed;
					wheelRL.motorTorque = -speed;
					if (speed <= 17f && speed >= 12f)
					{
						speed -= 0.01f;
					}
				}
			}
			else if (speed <= 16f && speed >= 11f)
			{
				speed += 0.051f;
			}
			// The windows, 45 to 60 and 120 to 135, lie the same distance on either side of 90.
			if (wheelFLdonmeacisi.transform.localEulerAngles.y >= 45f && wheelFLdonmeacisi.transform.localEulerAngles.y <= 60f)
			{
				speed = 22f;
			}
			else if (wheelFLdonmeacisi.transform.localEulerAngles.y <= 135f && wheelFLdonmeacisi.transform.localEulerAngles.y >= 120f)
			{
				speed = 22f;
			}
			else if (speed <= 22.1f && speed >= 20.2f)
			{
				speed -= 5f;
			}
			if (!ileri && geri == true)
			{
				wheelRR.brakeTorque = 70f;
				wheelRL.brakeTorque = 70f;
			}
			if (!ileri && !geri)
			{
				wheelRR.motorTorque = 0f;
				wheelRL.motorTorque = 0f;
			}
			if (direksiyon && direksiyon.enabled)
			{
				wheelFL.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
			}
			else if (direksiyonAndroid)
			{
				wheelFL.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
			}
			// Here the front meshes spin with the opposite sign to the rear ones, and their yaw is
			// steerAngle plus 90, so a straight wheel sits at 90.
			wheelFLTrans.Rotate(0f, 0f, -wheelFL.rpm / 60f * -360f * Time.deltaTime);
			wheelFRTrans.Rotate(0f, 0f, -wheelFR.rpm / 60f * -360f * Time.deltaTime);
			wheelRRTrans.Rotate(0f, 0f, wheelRR.rpm / 60f * -360f * Time.deltaTime);
			wheelRLTrans.Rotate(0f, 0f, wheelRL.rpm / 60f * -360f * Time.deltaTime);
			Vector3 solAci = wheelFLTrans.localEulerAngles;
			solAci.y = wheelFL.steerAngle + 90f;
			wheelFLTrans.localEulerAngles = solAci;
			Vector3 sagAci = wheelFRTrans.localEulerAngles;
			sagAci.y = wheelFR.steerAngle + 90f;
			wheelFRTrans.localEulerAngles = sagAci;
		}
		// car3 and car4 repeat car2's numbers.
		if (butunis.GetComponent<butunislemler>().car3 == true)
		{
			if (ileri == true && !geri)
			{
				if (vitess.GetComponent<vites>().dg == true)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = speed;
					wheelRL.motorTorque = speed;
					if (speed <= 17f && speed >= 12f)
					{
						speed -= 0.01f;
					}
				}
				else if (!vitess.GetComponent<vites>().dg)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = -speed;
					wheelRL.motorTorque = -speed;
					if (speed <= 17f && speed >= 12f)
					{
						speed -= 0.01f;
					}
				}
			}
			else if (speed <= 16f && speed >= 11f)
			{
				speed += 0.051f;
			}
			if (wheelFLdonmeacisi.transform.localEulerAngles.y >= 45f && wheelFLdonmeacisi.transform.localEulerAngles.y <= 60f)
			{
				speed = 22f;
			}
			else if (wheelFLdonmeacisi.transform.localEulerAngles.y <= 135f && wheelFLdonmeacisi.transform.localEulerAngles.y >= 120f)
			{
				speed = 22f;
			}
			else if (speed <= 22.1f && speed >= 20.2f)
			{
				speed -= 5f;
			}
			if (!ileri && geri == true)
			{
				wheelRR.brakeTorque = 70f;
				wheelRL.brakeTorque = 70f;
			}
			if (!ileri && !geri)
			{
				wheelRR.motorTorque = 0f;
				wheelRL.motorTorque = 0f;
			}
			if (direksiyon && direksiyon.enabled)
			{
				wheelFL.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
			}
			else if (direksiyonAndroid)
			{
				wheelFL.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
			}
			wheelFLTrans.Rotate(0f, 0f, -wheelFL.rpm / 60f * -360f * Time.deltaTime);
			wheelFRTrans.Rotate(0f, 0f, -wheelFR.rpm / 60f * -360f * Time.deltaTime);
			wheelRRTrans.Rotate(0f, 0f, wheelRR.rpm / 60f * -360f * Time.deltaTime);
			wheelRLTrans.Rotate(0f, 0f, wheelRL.rpm / 60f * -360f * Time.deltaTime);
			Vector3 solAci = wheelFLTrans.localEulerAngles;
			solAci.y = wheelFL.steerAngle + 90f;
			wheelFLTrans.localEulerAngles = solAci;
			Vector3 sagAci = wheelFRTrans.localEulerAngles;
			sagAci.y = wheelFR.steerAngle + 90f;
			wheelFRTrans.localEulerAngles = sagAci;
		}
		if (butunis.GetComponent<butunislemler>().car4 == true)
		{
			if (ileri == true && !geri)
			{
				if (vitess.GetComponent<vites>().dg == true)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = speed;
					wheelRL.motorTorque = speed;
					if (speed <= 17f && speed >= 12f)
					{
						speed -= 0.01f;
					}
				}
				else if (!vitess.GetComponent<vites>().dg)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = -speed;
					wheelRL.motorTorque = -speed;
					if (speed <= 17f && speed >= 12f)
					{
						speed -= 0.01f;
					}
				}
			}
			else if (speed <= 16f && speed >= 11f)
			{
				speed += 0.051f;
			}
			if (wheelFLdonmeacisi.transform.localEulerAngles.y >= 45f && wheelFLdonmeacisi.transform.localEulerAngles.y <= 60f)
			{
				speed = 22f;
			}
			else if (wheelFLdonmeacisi.transform.localEulerAngles.y <= 135f && wheelFLdonmeacisi.transform.localEulerAngles.y >= 120f)
			{
				speed = 22f;
			}
			else if (speed <= 22.1f && speed >= 20.2f)
			{
				speed -= 5f;
			}
			if (!ileri && geri == true)
			{
				wheelRR.brakeTorque = 70f;
				wheelRL.brakeTorque = 70f;
			}
			if (!ileri && !geri)
			{
				wheelRR.motorTorque = 0f;
				wheelRL.motorTorque = 0f;
			}
			if (direksiyon && direksiyon.enabled)
			{
				wheelFL.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
			}
			else if (direksiyonAndroid)
			{
				wheelFL.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
			}
			wheelFLTrans.Rotate(0f, 0f, -wheelFL.rpm / 60f * -360f * Time.deltaTime);
			wheelFRTrans.Rotate(0f, 0f, -wheelFR.rpm / 60f * -360f * Time.deltaTime);
			wheelRRTrans.Rotate(0f, 0f, wheelRR.rpm / 60f * -360f * Time.deltaTime);
			wheelRLTrans.Rotate(0f, 0f, wheelRL.rpm / 60f * -360f * Time.deltaTime);
			Vector3 solAci = wheelFLTrans.localEulerAngles;
			solAci.y = wheelFL.steerAngle + 90f;
			wheelFLTrans.localEulerAngles = solAci;
			Vector3 sagAci = wheelFRTrans.localEulerAngles;
			sagAci.y = wheelFR.steerAngle + 90f;
			wheelFRTrans.localEulerAngles = sagAci;
		}
		// car5 has the lowest bands: drift 7 to 12, recovery 6 to 11, and a burst of 17 that drops
		// by 5.1 to 11.9.
		if (butunis.GetComponent<butunislemler>().car5 == true)
		{
			if (ileri == true && !geri)
			{
				if (vitess.GetComponent<vites>().dg == true)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = speed;
					wheelRL.motorTorque = speed;
					if (speed <= 12f && speed >= 7f)
					{
						speed -= 0.01f;
					}
				}
				else if (!vitess.GetComponent<vites>().dg)
				{
					wheelRR.brakeTorque = 0f;
					wheelRL.brakeTorque = 0f;
					wheelRR.motorTorque = -speed;
					wheelRL.motorTorque = -speed;
					if (speed <= 12f && speed >= 7f)
					{
						speed -= 0.01f;
					}
				}
			}
			else if (speed <= 11f && speed >= 6f)
			{
				speed += 0.051f;
			}
			if (wheelFLdonmeacisi.transform.localEulerAngles.y >= 45f && wheelFLdonmeacisi.transform.localEulerAngles.y <= 60f)
			{
				speed = 17f;
			}
			else if (wheelFLdonmeacisi.transform.localEulerAngles.y <= 135f && wheelFLdonmeacisi.transform.localEulerAngles.y >= 120f)
			{
				speed = 17f;
			}
			else if (speed <= 17.1f && speed >= 15.2f)
			{
				speed -= 5.1f;
			}
			if (!ileri && geri == true)
			{
				wheelRR.brakeTorque = 70f;
				wheelRL.brakeTorque = 70f;
			}
			if (!ileri && !geri)
			{
				wheelRR.motorTorque = 0f;
				wheelRL.motorTorque = 0f;
			}
			if (direksiyon && direksiyon.enabled)
			{
				wheelFL.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyon.EgimiAl() * 10 / 80;
			}
			else if (direksiyonAndroid)
			{
				wheelFL.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
				wheelFR.steerAngle = -direksiyonAndroid.EgimiAl() * 10 / 80;
			}
			wheelFLTrans.Rotate(0f, 0f, -wheelFL.rpm / 60f * -360f * Time.deltaTime);
			wheelFRTrans.Rotate(0f, 0f, -wheelFR.rpm / 60f * -360f * Time.deltaTime);
			wheelRRTrans.Rotate(0f, 0f, wheelRR.rpm / 60f * -360f * Time.deltaTime);
			wheelRLTrans.Rotate(0f, 0f, wheelRL.rpm / 60f * -360f * Time.deltaTime);
			// The second pair of rear meshes uses the rpm of the first rear colliders, so all four
			// rear meshes roll together.
			wheelRRTrans2.Rotate(0f, 0f, wheelRR.rpm / 60f * -360f * Time.deltaTime);
			wheelRLTrans2.Rotate(0f, 0f, wheelRL.rpm / 60f * -360f * Time.deltaTime);
			Vector3 solAci = wheelFLTrans.localEulerAngles;
			solAci.y = wheelFL.steerAngle + 90f;
			wheelFLTrans.localEulerAngles = solAci;
			Vector3 sagAci = wheelFRTrans.localEulerAngles;
			sagAci.y = wheelFR.steerAngle + 90f;
			wheelFRTrans.localEulerAngles = sagAci;
		}
	}
}
