/*
 * Each frame maps the grafik level from butunislemler on anascript to a shader: 1 to shaderlow, 2
 * to shadernormal, 3 to shaderhigh. Only level 3 turns shadow casting on. Any other value leaves
 * the renderer unchanged.
 */
using UnityEngine;

[System.Serializable]
public class grafikengeller: MonoBehaviour
{
	public GameObject anascript;
	public Shader shaderlow;
	public Shader shadernormal;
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
	renderer.material.shader=shadernormal;
	renderer.castShadows=false;
	} 
	if (anascript.GetComponent<butunislemler>().grafik == 3)
	{
	renderer.material.shader=shaderhigh;
	renderer.castShadows=true;
	}
	}
}
