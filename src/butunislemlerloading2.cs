/*
 * Shows a timed loading image, then jumps to a level scene chosen from a saved number. Start runs
 * as a coroutine. It sizes the GUITexture from the screen width and swaps in tryama when the
 * stored "dil" value is 2. After one second it compares the stored "bolumsayısı" value against 1
 * to 45 and loads the matching scene. The mapping runs in reverse, so value n loads "oyunici"
 * followed by 46 minus n.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class butunislemlerloading2 : MonoBehaviour
{
	/// <summary>
	/// Replacement texture, applied in Start only when "dil" is 2; otherwise the GUITexture keeps
	/// the texture already set on the component.
	/// </summary>
	public Texture2D tryama;
	public IEnumerator  Start (){
	// Integer division on Screen.width: at 800 pixels this gives an inset at (-100, -160) sized
	// 200 by 40, so the image scales with screen width.
	guiTexture.pixelInset = new Rect(-Screen.width/8,-Screen.width/5,Screen.width/4,Screen.width/20); 

	if (PlayerPrefs.GetInt("dil")==2)
{
guiTexture.texture=tryama;
}

// The delay is counted in scaled time, so it only elapses while Time.timeScale is above zero.
yield return new WaitForSeconds (1);

	// GetInt returns 0 for a missing key, and 0 or any value above 45 matches no branch, so this
	// scene stays loaded. Every check reads the value again, but nothing changes it in between, so
	// at most one branch fires.
	if (PlayerPrefs.GetInt("bolumsayısı")==1)
{
Application.LoadLevel ("oyunici45"); 
}

	if (PlayerPrefs.GetInt("bolumsayısı")==2)
{
Application.LoadLevel ("oyunici44"); 
}

	if (PlayerPrefs.GetInt("bolumsayısı")==3)
{
Application.LoadLevel ("oyunici43"); 
}

	if (PlayerPrefs.GetInt("bolumsayısı")==4)
{
Application.LoadLevel ("oyunici42"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==5)
{
Application.LoadLevel ("oyunici41"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==6)
{
Application.LoadLevel ("oyunici40"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==7)
{
Application.LoadLevel ("oyunici39"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==8)
{
Application.LoadLevel ("oyunici38"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==9)
{
Application.LoadLevel ("oyunici37"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==10)
{
Application.LoadLevel ("oyunici36"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==11)
{
Application.LoadLevel ("oyunici35"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==12)
{
Application.LoadLevel ("oyunici34"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==13)
{
Application.LoadLevel ("oyunici33"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==14)
{
Application.LoadLevel ("oyunici32"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==15)
{
Application.LoadLevel ("oyunici31"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==16)
{
Application.LoadLevel ("oyunici30"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==17)
{
Application.LoadLevel ("oyunici29"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==18)
{
Application.LoadLevel ("oyunici28"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==19)
{
Application.LoadLevel ("oyunici27"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==20)
{
Application.LoadLevel ("oyunici26"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==21)
{
Application.LoadLevel ("oyunici25"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==22)
{
Application.LoadLevel ("oyunici24"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==23)
{
Application.LoadLevel ("oyunici23"); 
}
		if (PlayerPrefs.GetInt("bolumsayısı")==24)
{
Application.LoadLevel ("oyunici22"); 
}
		if (PlayerPrefs.GetInt("bolumsayısı")==25)
{
Application.LoadLevel ("oyunici21"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==26)
{
Application.LoadLevel ("oyunici20"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==27)
{
Application.LoadLevel ("oyunici19"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==28)
{
Application.LoadLevel ("oyunici18"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==29)
{
Application.LoadLevel ("oyunici17"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==30)
{
Application.LoadLevel ("oyunici16"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==31)
{
Application.LoadLevel ("oyunici15"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==32)
{
Application.LoadLevel ("oyunici14"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==33)
{
Application.LoadLevel ("oyunici13"); 
}
		if (PlayerPrefs.GetInt("bolumsayısı")==34)
{
Application.LoadLevel ("oyunici12"); 
}
		if (PlayerPrefs.GetInt("bolumsayısı")==35)
{
Application.LoadLevel ("oyunici11"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==36)
{
Application.LoadLevel ("oyunici10"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==37)
{
Application.LoadLevel ("oyunici9"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==38)
{
Application.LoadLevel ("oyunici8"); 
}
		if (PlayerPrefs.GetInt("bolumsayısı")==39)
{
Application.LoadLevel ("oyunici7"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==40)
{
Application.LoadLevel ("oyunici6"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==41)
{
Application.LoadLevel ("oyunici5"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==42)
{
Application.LoadLevel ("oyunici4"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==43)
{
Application.LoadLevel ("oyunici3"); 
}
	if (PlayerPrefs.GetInt("bolumsayısı")==44)
{
Application.LoadLevel ("oyunici2"); 
}
// Value 45 ends the reverse mapping and loads the scene with no number; for comparison, 44 loads
// oyunici2 and 1 loads oyunici45.
if (PlayerPrefs.GetInt("bolumsayısı")==45)
{
Application.LoadLevel ("oyunici"); 
}

	}
	public void Update (){}
}
