using System;
using UnityEngine;

/// <summary>
/// arabalistirmasesi Bileşeni
/// </summary>
[Serializable]
   public class arabacalistirmasesi :  MonoBehaviour {

	/// <summary>
    /// Çalıştırma sesi dosyası
    /// </summary>
    public AudioClip baslamasesi;

	/// <summary>
    /// ses çalsın mı
    /// </summary>
	public bool sesibaslat;

     
	/// <summary>
    /// MonoBehaviour'dan kalıtım yoluyla gelen Start metodu.
    /// </summary>
    public void Start () 
    {

	}
	
	/// <summary>
    /// MonoBehaviour'dan kalıtım yoluyla gelen Update metodu.
    /// Burada ses oynatma kontrolü yapılıyor (sesibaslat işaretlendiğinde yalnızca bir kez çalar.)
    /// </summary>
    public void Update ()
    {
		if ( sesibaslat == true ) 
        {
            // This needs an AudioSource on the same object.
            this.audio.PlayOneShot(baslamasesi);
			// Clearing the flag means each time it is set plays the sound once.
			sesibaslat = false;
		}
	}
}
