using UnityEngine;

/// <summary>
/// The level's main script. Its flags tell CarControleScript which of the five car models the level
/// drives, and grafik tells the grafik scripts the graphics quality: 1, 2 or 3.
/// </summary>
[System.Serializable]
public class butunislemler : MonoBehaviour
{
	public bool car1;
	public bool car2;
	public bool car3;
	public bool car4;
	public bool car5;
	public int grafik;
}
