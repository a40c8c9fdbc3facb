/*
 * At start, sizes the GUITexture relative to screen width and shows tryama instead when "dil" is
 * stored as 2.
 */
using UnityEngine;

[System.Serializable]
public class good : MonoBehaviour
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
