/*
 * Each frame reads grafik from the butunislemler component on anascript. At 1 shadow casting is
 * turned off, at 2 or 3 it is on, and any other value leaves it unchanged.
 */
using UnityEngine;

[System.Serializable]
public class grafikcar : MonoBehaviour
{
	public GameObject anascript;
	public void  Start (){}
	public void  Update (){ 


	if (anascript.GetComponent<butunislemler>().grafik == 1)
	{
	renderer.castShadows=false;
	} 
	if (anascript.GetComponent<butunislemler>().grafik == 2)
	{
	renderer.castShadows=true;
	} 
	if (anascript.GetComponent<butunislemler>().grafik == 3)
	{
	renderer.castShadows=true;
	}
	}
}
