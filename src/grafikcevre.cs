/*
 * Each frame applies the grafik level from butunislemler on anascript to this renderer. At 1 it
 * uses shaderlow without shadows, at 2 shaderhigh without shadows, and at 3 shaderhigh with
 * shadows. Any other value changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class grafikcevre : MonoBehaviour
{
	public GameObject anascript;
	public Shader shaderlow;
	public Shader shaderhigh;
	public void  Start (){}
	public void  Update (){ 


	if (anascript.GetComponent<butunislemler>().grafik == 1)
	{
	renderer.material.shader=shaderlow;
	renderer.castShadows=false;
	} 
	if (anascript.GetComponent<butunislemler>().grafik == 2)
	{
	renderer.material.shader=shaderhigh;
	renderer.castShadows=false;
	} 
	if (anascript.GetComponent<butunislemler>().grafik == 3)
	{
	renderer.material.shader=shaderhigh;
	renderer.castShadows=true;
	}
	}
}
