/*
 * A touch version of the steering wheel. A touch that begins inside the wheel rect claims it by
 * finger id, and that finger's movement around the centre adds to a clamped angle. After the
 * finger ends or is cancelled, the angle returns to zero at direksiyonDuzelmeHizi degrees per
 * second. EgimiAl and OnGUI work as they do in Direksiyon.
 */
using System;
using UnityEngine;

[Serializable]
public class DireksiyonAndroid : MonoBehaviour
{
	public float maksimumDonusAcisi = 360f;

	public float direksiyonEbat;

	public Vector2 deltaPivot = Vector2.zero;

	public float direksiyonDuzelmeHizi = 400f;

	public Texture2D direksiyonTexture;

	private float direksiyonEgim;

	private float direksiyonEskiEgim;

	/// <summary>
	/// Minus one means no finger is tracked yet; each grab overwrites it.
	/// </summary>
	private int parmakId = -1;

	public Rect direksiyonKonum;

	public Vector2 direksiyonMerkez;

	private bool direksiyonTutuluyor;

	public virtual void Start()
	{
		direksiyonTutuluyor = false;
		direksiyonKonum = new Rect(Screen.width / 40, Screen.width / 3.24f, Screen.width / 3.63f, Screen.width / 3.63f);
		direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
		direksiyonEgim = 0f;
	}

	public virtual float EgimiAl()
	{
		return direksiyonEgim;
	}

	public virtual void Update()
	{
		if (direksiyonTutuluyor)
		{
			Vector2 parmakKonum = default(Vector2);
			Touch[] dokunuslar = Input.touches;
			for (int i = 0; i < dokunuslar.Length; i++)
			{
				if (dokunuslar[i].fingerId == parmakId)
				{
					parmakKonum = dokunuslar[i].position;
					// On Ended or Canceled the hold stops, but that touch's position is still
					// applied this frame.
					if (dokunuslar[i].phase == TouchPhase.Ended || dokunuslar[i].phase == TouchPhase.Canceled)
					{
						direksiyonTutuluyor = false;
					}
				}
			}
			float aci = Vector2.Angle(Vector2.up, parmakKonum - direksiyonMerkez);
			if (Vector2.Distance(parmakKonum, direksiyonMerkez) > 20f)
			{
				if (parmakKonum.x > direksiyonMerkez.x)
				{
					direksiyonEgim -= aci - direksiyonEskiEgim;
				}
				else
				{
					direksiyonEgim += aci - direksiyonEskiEgim;
				}
			}
			if (direksiyonEgim > maksimumDonusAcisi)
			{
				direksiyonEgim = maksimumDonusAcisi;
			}
			else if (direksiyonEgim < -maksimumDonusAcisi)
			{
				direksiyonEgim = -maksimumDonusAcisi;
			}
			direksiyonEskiEgim = aci;
			return;
		}
		Touch[] yeniDokunuslar = Input.touches;
		for (int j = 0; j < yeniDokunuslar.Length; j++)
		{
			// Touch positions are in screen space with y up, so y is flipped before testing the
			// GUI rect. If several touches begin inside it in the same frame, the last one in the
			// array claims the wheel.
			if (yeniDokunuslar[j].phase == TouchPhase.Began && direksiyonKonum.Contains(new Vector2(yeniDokunuslar[j].position.x, Screen.height - yeniDokunuslar[j].position.y)))
			{
				direksiyonTutuluyor = true;
				direksiyonEskiEgim = Vector2.Angle(Vector2.up, yeniDokunuslar[j].position - direksiyonMerkez);
				parmakId = yeniDokunuslar[j].fingerId;
			}
		}
		if (Mathf.Approximately(0f, direksiyonEgim))
		{
			return;
		}
		// At 400 degrees per second and 60 frames per second, each step is about 6.7 degrees. A
		// remainder smaller than one step snaps to zero.
		float duzelme = direksiyonDuzelmeHizi * Time.deltaTime;
		if (Mathf.Abs(duzelme) > Mathf.Abs(direksiyonEgim))
		{
			direksiyonEgim = 0f;
		}
		else if (direksiyonEgim > 0f)
		{
			direksiyonEgim -= duzelme;
		}
		else
		{
			direksiyonEgim += duzelme;
		}
	}

	public virtual void OnGUI()
	{
		Matrix4x4 matrix = GUI.matrix;
		GUIUtility.RotateAroundPivot(-direksiyonEgim, direksiyonKonum.center + deltaPivot);
		GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
		GUI.matrix = matrix;
	}
}
