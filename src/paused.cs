/*
 * Pause button: on mouse release it stops game time, shows the pause overlay with its three
 * buttons, hides the driving controls and then hides itself. Every referenced object has to be
 * assigned, because each one is switched without a check.
 */
using UnityEngine;

[System.Serializable]
public class paused : MonoBehaviour
{
		public GameObject siyahpausedac;
		public GameObject rest;
		public GameObject men;
		public GameObject resum;

		public GameObject zoomin;
		public GameObject zoomout;
		public GameObject fren;
		public GameObject gaz;
		public GameObject vites;
		public GameObject kameracevir1;
		public GameObject kameracevir2;
		public GameObject kameracevir3;
		public GameObject kameracevir4;
		public GameObject direksiyon;
		public GameObject direkkaldirma;

		public bool bariyer=true;
	public void Start ()
	{
		guiTexture.pixelInset = new Rect(Screen.width / 2.64f, Screen.width / 5.45f, Screen.width / 12, Screen.width / 12);
	}

	public void OnMouseUp ()
	{
		bariyer = false;
		// A zero timescale halts scaled time and physics; menu and next set it back to 1 before
		// loading a scene.
		Time.timeScale=0;

		siyahpausedac.gameObject.SetActive(true);	
		rest.gameObject.SetActive(true);	
		men.gameObject.SetActive(true);	
		resum.gameObject.SetActive(true);	

		zoomin.gameObject.SetActive(false);	
		zoomout.gameObject.SetActive(false);	
		fren.gameObject.SetActive(false);	
		gaz.gameObject.SetActive(false);	
		vites.gameObject.SetActive(false);	
		kameracevir1.gameObject.SetActive(false);	
		kameracevir2.gameObject.SetActive(false);	
		kameracevir3.gameObject.SetActive(false);	
		kameracevir4.gameObject.SetActive(false);	
		direksiyon.gameObject.SetActive(false);
		direkkaldirma.gameObject.SetActive(false);
		// Its own object is deactivated last, so the pause button disappears and cannot be pressed
		// again while the overlay is up.
		gameObject.SetActive(false);
	}
}
