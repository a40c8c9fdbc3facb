using UnityEngine;

/// <summary>
/// The gear, on the gear button. dg true drives the car forward, and false reverses it.
/// </summary>
[System.Serializable]
public class vites : MonoBehaviour
{
	public bool dg = true;
}
