using System;
using UnityEngine;

/// <summary>
/// Android Direksiyon Bileşeni
/// </summary>
[Serializable]
public class anddireksiyon : MonoBehaviour
{
    /// <summary>
    /// direksiyonun maksimum dönme açısı.
    /// </summary>
    public float maksimumDonusAcisi = 360f;
    
    /// <summary>
    /// direksiyon boyutu
    /// </summary>
    public float direksiyonEbat;

    /// <summary>
    /// Merkezin X ve Y eksenine göre dönüş noktası.
    /// </summary>
    public Vector2 deltaPivot = Vector2.zero;

    /// <summary>
    /// Bırakılan direksiyonun merkeze dönme hızı (derece/saniye).
    /// </summary>
    public float direksiyonDuzelmeHizi = 400;

    /// <summary>
    /// direksiyon resmi.
    /// </summary>
    public Texture2D direksiyonTexture;

    /// <summary>
    /// direksiyonun o anki dönüş açısı.
    /// </summary>
    float direksiyonEgim;

    /// <summary>
    /// direksiyon şuanda tutuluyor mu.
    /// </summary>
    bool direksiyonTutuluyor;

    /// <summary>
    /// Direksiyon konumu.
    /// </summary>
    public Rect direksiyonKonum;

    /// <summary>
    /// Direksiyon merkezi.
    /// </summary>
    public Vector2 direksiyonMerkez;

    /// <summary>
    /// Direksiyon eski dönüş açısı.
    /// </summary>
    float direksiyonEskiEgim;

    /// <summary>
    /// -1 means no finger is tracked. It is only meaningful while direksiyonTutuluyor is true.
    /// </summary>
    int parmakId = -1;

    /// <summary>
    /// Oyun ekranı ve direksiyonun ekran üzerine konumlarının ayarlamalarını yapar.
    /// </summary>
    public void Start()
    {
        direksiyonTutuluyor = false;

        // Ekran çözünürlüğü
        direksiyonKonum = new Rect(Screen.width / 40, Screen.width / 3.75f, Screen.width / 3.3f, Screen.width / 3.3f);
        // GUI rects count y from the top, but touch positions count y from the bottom, so the
        // centre is flipped into touch space. For example, on a 1600x900 screen the rect is x=40,
        // y≈426.7, size≈484.8, which puts the centre at about (282.4, 230.9).
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
        direksiyonEgim = 0f;
    }

    /// <summary>
    /// direksiyon dönüş açısı
    /// </summary>
    /// <returns>direksiyonun dönüş açısı</returns>
    public float EgimiAl()
    {
        return direksiyonEgim;
    }



    /// <summary>
    /// Dokunma olayını kontrol eder, direksiyon konumunu günceller
    /// </summary>
    public void Update()
    {
        if (direksiyonTutuluyor)
        {
            
            // If the tracked finger is not in this frame's touches, the position stays (0,0).
            Vector2 yeniKonum = new Vector2();
            //parmak yakalandıysa
            foreach (Touch touch in Input.touches)
            {
                if (touch.fingerId == parmakId)
                {
                    yeniKonum = touch.position;

                    //şeklinin yakalanmasını kaldırır
                    //eğer kullanıcı birakırsa hareketi bırakır.
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        direksiyonTutuluyor = false;
                    }
                }
            }

            // Vector2.Angle is unsigned (0 to 180), so the side of the centre decides the sign
            // below.
            float direksiyonYeniEgim = Vector2.Angle(Vector2.up, yeniKonum - direksiyonMerkez);

            //Eğer sürüklenen nokta direksiyonun merkezine çok yakınsa çok hassas kullanılabilir
            if (Vector2.Distance(yeniKonum, direksiyonMerkez) > 20)
            {
                // A finger right of the centre lowers the angle, and the draw step turns that into
                // a clockwise turn.
                if (yeniKonum.x > direksiyonMerkez.x)
                    direksiyonEgim -= direksiyonYeniEgim - direksiyonEskiEgim;
                else
                    direksiyonEgim += direksiyonYeniEgim - direksiyonEskiEgim;
            }

            // dönüş maksimum açıyı geçerse ayarla.
            // min ve maksimum dönüş açılarını ilayarla
            if (direksiyonEgim > maksimumDonusAcisi)
                direksiyonEgim = maksimumDonusAcisi;
            else if (direksiyonEgim < -maksimumDonusAcisi)
                direksiyonEgim = -maksimumDonusAcisi;

            direksiyonEskiEgim = direksiyonYeniEgim;
        }
        else
        {
            //direksiyona dokunuldu mu kontrol edilir
            //yakalama olursa direksiyonun merkezine olan mesafeyi hesapla.
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                    if (direksiyonKonum.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
                    {
                        direksiyonTutuluyor = true;
                        // Seeding the old angle here keeps the first drag frame from adding a
                        // jump.
                        direksiyonEskiEgim = Vector2.Angle(Vector2.up, (touch.position) - direksiyonMerkez);
                        parmakId = touch.fingerId;
                    }
            }

            //direksiyonu merkezine getir.
            if (!Mathf.Approximately(0f, direksiyonEgim))
            {
                float deltaAngle = direksiyonDuzelmeHizi * Time.deltaTime;
                // Snapping to zero stops overshoot. At 400 deg/s and 0.02 s per frame, each step
                // is 8 degrees.
                if (Mathf.Abs(deltaAngle) > Mathf.Abs(direksiyonEgim))
                    direksiyonEgim = 0f;
                else if (direksiyonEgim > 0f)
                    direksiyonEgim -= deltaAngle;
                else
                    direksiyonEgim += deltaAngle;
            }
        }
    }

    /// <summary>
    /// Direksiyonu göster. direksiyonu istediğiniz dönüş noktasına göre döndür.
    /// </summary>
    public void OnGUI()
    {
        Matrix4x4 oldMatrix = GUI.matrix;
        // The angle is negated because GUI rotation is clockwise-positive, and the matrix is saved
        // first so it can be restored.
        GUIUtility.RotateAroundPivot(-direksiyonEgim, direksiyonKonum.center + this.deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        // Restoring the matrix keeps later GUI drawing from being rotated.
        GUI.matrix = oldMatrix; //GUI matrisini geri yükle.
    }
}
