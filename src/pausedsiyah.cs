/*
 * Sizes the GUITexture from screen width when started and uses tryama instead when the stored
 * "dil" value is 2.
 */
using UnityEngine;

[System.Serializable]
public class pausedsiyah : MonoBehaviour
{
	public Texture2D tryama;
public void  Start (){
	guiTexture.pixelInset = new Rect((-Screen.width/5.21f ),(-Screen.width/12 ),(Screen.width/2.608f ),Screen.width/5); 

		if (PlayerPrefs.GetInt("dil")==2)
{
guiTexture.texture=tryama;
}

	} 
public void  Update (){} 
}
