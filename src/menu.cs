/*
 * Places a square button left of center that, on mouse release, loads the "bolumsec" scene.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour
{
	public GUITexture buton;
	public void  Start (){
	guiTexture.pixelInset = new Rect((-Screen.width/6 ),(-Screen.width/20 ),(Screen.width/12 ),(Screen.width/12 ));}

	public void OnMouseUp ()
	{
	// This reset comes first because paused sets Time.timeScale to 0, and that global value
	// carries over into the loaded scene.
	Time.timeScale=1;
	Application.LoadLevel("bolumsec");} 
}
