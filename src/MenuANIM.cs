using UnityEngine;

/// <summary>
/// On each menu prefab's root. AnimGetir slides the menu down into the place MainKontrolr gave it
/// under the camera, and AnimGotur slides it back up and deactivates it. MenuAcik is shared, so
/// MainKontrolr opens one menu at a time.
/// </summary>
public class MenuANIM : MonoBehaviour
{
    public static bool MenuAcik;

    /// <summary>
    /// Seconds the menu stays open before it closes itself; 0 means it stays until MenuGitsin.
    /// </summary>
    public float KalmaSuresi;
    public float AnimSuresi = 0.3f;

    Vector3 yerinde;
    bool yerAlindi;
    int yon;
    float oran;
    float kalan;

    public void AnimGetir()
    {
        // The place is taken on the first call, after MainKontrolr has put the menu under the camera.
        if (!yerAlindi)
        {
            yerinde = transform.localPosition;
            yerAlindi = true;
        }
        gameObject.SetActive(true);
        transform.localPosition = Yukarida();
        kalan = KalmaSuresi;
        yon = 1;
        oran = 0;
    }

    public void AnimGotur()
    {
        yon = -1;
        oran = 0;
    }

    Vector3 Yukarida()
    {
        return yerinde + Vector3.up * Camera.main.orthographicSize * 2f;
    }

    void Update()
    {
        if (yon != 0)
        {
            oran += Time.deltaTime / AnimSuresi;
            transform.localPosition = yon > 0 ? Vector3.Lerp(Yukarida(), yerinde, oran) : Vector3.Lerp(yerinde, Yukarida(), oran);
            if (oran >= 1)
            {
                if (yon < 0) { gameObject.SetActive(false); }
                yon = 0;
            }
            return;
        }

        if (KalmaSuresi > 0 && MenuAcik)
        {
            kalan -= Time.deltaTime;
            if (kalan <= 0)
            {
                MenuAcik = false;
                AnimGotur();
            }
        }
    }
}
