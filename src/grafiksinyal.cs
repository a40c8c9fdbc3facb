/*
 * Each frame picks a shader from the grafik level on anascript's butunislemler: shaderlow at 1 and
 * shaderhigh at 2 or 3. Shadow casting is left untouched.
 */
using UnityEngine;

[System.Serializable]
public class grafiksinyal: MonoBehaviour
{
	public GameObject anascript;
	public Shader shaderlow;
	public Shader shaderhigh;
	public void  Start (){}
	public void  Update (){ 


	if (anascript.GetComponent<butunislemler>().grafik == 1)
	{
	renderer.material.shader=shaderlow;
	} 
	if (anascript.GetComponent<butunislemler>().grafik == 2)
	{
	renderer.material.shader=shaderhigh;	
	} 
	if (anascript.GetComponent<butunislemler>().grafik == 3)
	{
	renderer.material.shader=shaderhigh;
	}
	}
}
