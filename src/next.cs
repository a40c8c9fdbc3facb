/*
 * Handles a touch-only button that moves from the current level scene to the next one. Each frame,
 * a touch that has just begun inside buton runs a chain of checks on the loaded scene's name.
 * Scene numbers count down, so oyunici45 leads to oyunici44 and oyunici2 leads to oyunici. The
 * scenes oyunici31, oyunici16 and oyunici return to "bolumsec" instead, splitting the 45 scenes
 * into three groups of fifteen. Mouse clicks never trigger it, since only Input.touches is read.
 */
using UnityEngine;

[System.Serializable]
public class next: MonoBehaviour
{
	/// <summary>
	/// GUITexture whose screen area HitTest checks each touch against.
	/// </summary>
	public GUITexture buton;
	public void  Start (){ 
		// A square of side Screen.width/12 placed right of center; at 960 pixels wide it sits at
		// (80, -48) and is 80 by 80.
		guiTexture.pixelInset = new Rect((Screen.width/12 ),(-Screen.width/20 ),(Screen.width/12 ),(Screen.width/12 ));}

	public void  Update (){ 

	foreach(Touch dokunus in Input.touches)
			{
			// Only the Began phase counts, so a held finger fires once rather than on every frame.
			if (dokunus.phase == TouchPhase.Began && buton.HitTest(dokunus.position))
			{

	// Every check compares against the scene name at the moment of the tap. LoadLevel switches
	// scenes later rather than at once, so the name stays the same through the chain and a tap
	// advances one scene only.
	if (Application.loadedLevelName == "oyunici45")
	{
	// Time.timeScale goes back to 1 before each load because it is global and would stay at 0
	// after paused, freezing the next level.
	Time.timeScale=1;
	Application.LoadLevel("oyunici44");} 

	if (Application.loadedLevelName == "oyunici44")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici43");} 

	if (Application.loadedLevelName == "oyunici43")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici42");} 

	if (Application.loadedLevelName == "oyunici42")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici41");} 

	if (Application.loadedLevelName == "oyunici41")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici40");} 

	if (Application.loadedLevelName == "oyunici40")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici39");} 

	if (Application.loadedLevelName == "oyunici39")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici38");} 

	if (Application.loadedLevelName == "oyunici38")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici37");} 

	if (Application.loadedLevelName == "oyunici37")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici36");} 

	if (Application.loadedLevelName == "oyunici36")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici35");} 

	if (Application.loadedLevelName == "oyunici35")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici34");} 

	if (Application.loadedLevelName == "oyunici34")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici33");} 

	if (Application.loadedLevelName == "oyunici33")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici32");} 

	if (Application.loadedLevelName == "oyunici32")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici31");} 

	// Last scene of the first group: instead of moving on to oyunici30, it returns to "bolumsec".
	if (Application.loadedLevelName == "oyunici31")
	{
	Time.timeScale=1;
	Application.LoadLevel("bolumsec");} 

	// No branch in this chain loads oyunici30; butunislemlerloading2 loads it when bolumsayısı is
	// 16.
	if (Application.loadedLevelName == "oyunici30")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici29");} 

	if (Application.loadedLevelName == "oyunici29")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici28");} 

	if (Application.loadedLevelName == "oyunici28")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici27");} 

	if (Application.loadedLevelName == "oyunici27")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici26");} 

	if (Application.loadedLevelName == "oyunici26")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici25");} 

	if (Application.loadedLevelName == "oyunici25")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici24");} 

	if (Application.loadedLevelName == "oyunici24")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici23");} 

	if (Application.loadedLevelName == "oyunici23")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici22");} 

	if (Application.loadedLevelName == "oyunici22")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici21");} 

	if (Application.loadedLevelName == "oyunici21")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici20");} 

	if (Application.loadedLevelName == "oyunici20")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici19");} 

	if (Application.loadedLevelName == "oyunici19")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici18");} 

	if (Application.loadedLevelName == "oyunici18")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici17");} 

	if (Application.loadedLevelName == "oyunici17")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici16");} 

	// oyunici16 closes the second group and goes back to "bolumsec" rather than on to oyunici15.
	if (Application.loadedLevelName == "oyunici16")
	{
	Time.timeScale=1;
	Application.LoadLevel("bolumsec");} 

	// The third group starts at oyunici15, which butunislemlerloading2 loads when bolumsayısı is
	// 31.
	if (Application.loadedLevelName == "oyunici15")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici14");} 

	if (Application.loadedLevelName == "oyunici14")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici13");} 

	if (Application.loadedLevelName == "oyunici13")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici12");} 

	if (Application.loadedLevelName == "oyunici12")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici11");} 

	if (Application.loadedLevelName == "oyunici11")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici10");} 

	if (Application.loadedLevelName == "oyunici10")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici9");} 

	if (Application.loadedLevelName == "oyunici9")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici8");} 

	if (Application.loadedLevelName == "oyunici8")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici7");} 

	if (Application.loadedLevelName == "oyunici7")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici6");} 

	if (Application.loadedLevelName == "oyunici6")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici5");} 

	if (Application.loadedLevelName == "oyunici5")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici4");} 

	if (Application.loadedLevelName == "oyunici4")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici3");} 

	if (Application.loadedLevelName == "oyunici3")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici2");} 

	if (Application.loadedLevelName == "oyunici2")
	{
	Time.timeScale=1;
	Application.LoadLevel("oyunici");} 

	// The scene with no number is the end of the chain and leads back to "bolumsec"; a scene name
	// not listed here makes the tap do nothing.
	if (Application.loadedLevelName == "oyunici")
	{
	Time.timeScale=1;
	Application.LoadLevel("bolumsec");} 
}
}
}
}
