/*
 * Turns a mouse drag on a wheel texture drawn by OnGUI into an angle in degrees, clamped to plus
 * or minus maksimumDonusAcisi. When the wheel is released, the angle returns to zero at
 * direksiyonDuzelmeHizi degrees per second, and EgimiAl passes the angle to the car script.
 */
using System;
using UnityEngine;

[Serializable]
public class Direksiyon : MonoBehaviour
{
	public float maksimumDonusAcisi = 360f;

	public float direksiyonEbat;

	public Vector2 deltaPivot = Vector2.zero;

	public float direksiyonDuzelmeHizi = 400f;

	public Texture2D direksiyonTexture;

	private float direksiyonEgim;

	private bool direksiyonTutuluyor;

	public Rect direksiyonKonum;

	public Vector2 direksiyonMerkez;

	private float direksiyonEskiEgim;

	public virtual void Start()
	{
		direksiyonTutuluyor = false;
		// The rect is in GUI space, with y running down, and is sized from the screen width.
		// direksiyonMerkez flips its centre into screen space, y up, to match mouse positions. At
		// a width of 1920, the centre x is about 312.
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
			Vector2 fareKonum = Input.mousePosition;
			// Vector2.Angle is unsigned, from 0 to 180 measured from straight up, so the side of
			// the centre the pointer is on picks the sign. Within 20 pixels of the centre, the
			// angle does not change.
			float aci = Vector2.Angle(Vector2.up, fareKonum - direksiyonMerkez);
			if (Vector2.Distance(fareKonum, direksiyonMerkez) > 20f)
			{
				if (fareKonum.x > direksiyonMerkez.x)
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
			if (Input.GetMouseButtonUp(0))
			{
				direksiyonTutuluyor = false;
			}
			return;
		}
		if (Input.GetMouseButtonDown(0) && direksiyonKonum.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
		{
			direksiyonTutuluyor = true;
			direksiyonEskiEgim = Vector2.Angle(Vector2.up, Input.mousePosition - (Vector3)direksiyonMerkez);
		}
		if (Mathf.Approximately(0f, direksiyonEgim))
		{
			return;
		}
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
