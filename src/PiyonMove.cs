/*
 * Lets a player drag pieces whose collider name contains "Piyon" in football, using the mouse or
 * one tracked touch. Each frame it reads G1Kontroler to know whether input is allowed and which
 * screen strip NereSerbest opens. A press inside that strip raycasts for a piece, and later frames
 * move the piece to the pointer while the pointer stays in the strip. Release plays a sound, drops
 * the piece and may report to G1Kontroler.
 */
using UnityEngine;

public class PiyonMove : MonoBehaviour {

    G1Kontroler KonSc;

    Transform GidenT;
    /// <summary>
    /// Two full-height strips, each a quarter of the width. At 1000 px wide, Alan[0] spans x
    /// 200–450 and Alan[1] spans 550–800.
    /// </summary>
    Rect[] Alan;

    float genislik;
    float yukseklik;

    bool mDown;

    public int DokunmaID = -1;
    public int PiyonSay;
    // Use this for initialization
    void Start() {
        KonSc = GameObject.Find("FutbolKontroler").GetComponent<G1Kontroler>();
        genislik = Screen.width;
        yukseklik = Screen.height;

        float taban = genislik * 0.25f;
        
        Alan = new Rect[2];
        Alan[0] = new Rect(genislik * 0.2f, 0, taban, yukseklik);
        Alan[1] = new Rect(genislik * 0.55f, 0, taban, yukseklik);
    }

    void PiyonBirakti()
    {
        // PiyonSay wraps from 4 back to 0 on pickup, so a release reports only when the count is 2
        // or 3.
        if (PiyonSay > 1)
        {
            GameObject machcon = GameObject.Find("FutbolKontroler");
            machcon.GetComponent<G1Kontroler>().PiyonaDokundu();
        }
    }

    // Update is called once per frame
    void Update() {

        if (KonSc.OyunBitti) { return; }
        // NereSerbest 1 or 2 selects Alan[0] or Alan[1], and a value below 1 blocks input. The
        // strip whose number equals TopAtan stays locked.
        if (KonSc.NereSerbest < 1) { return; }
        if (KonSc.TopAtan == 1 && KonSc.NereSerbest == 1) { return; }
        if (KonSc.TopAtan == 2 && KonSc.NereSerbest == 2) { return; }

        Vector3 touchPosition = Vector3.zero;

        int alanNo = KonSc.NereSerbest - 1;

        if (Input.touchCount < 1)
        {
            touchPosition = Input.mousePosition;            

            // Outside the strip, mouse input is ignored except for releasing an active drag, so
            // letting go anywhere still drops the piece.
            if (PositionKontrol(touchPosition, Alan[alanNo]) == false && !(mDown && Input.GetMouseButtonUp(0))) { return; }   

            if (Input.GetMouseButtonDown(0))
            {
                mDown = true;                
            }

            if (Input.GetMouseButtonUp(0))
            {
                KamerSes KS = Camera.main.GetComponent<KamerSes>();
                if(KS){KS.PiyonSes();}

                mDown = false;
                GidenT = null;
                PiyonBirakti();
            }
        } else {

            for (int dCnt = 0; dCnt < Input.touchCount; dCnt++)
            {   
            Touch Dok = Input.GetTouch(dCnt);

            switch (Dok.phase)
            {
                case TouchPhase.Began:
                    if(PositionKontrol(Dok.position,Alan[alanNo]))
                    {
                        DokunmaID = Dok.fingerId;
                        mDown = true;
                    }                
                break;
                case TouchPhase.Ended:
                case TouchPhase.Canceled:
                    if(DokunmaID == Dok.fingerId){
                        DokunmaID = -1;
                        mDown = false;
                        GidenT = null;
                        PiyonBirakti();
                    }
                break;
            }
            // Only the finger captured at Began moves the piece; other fingers are ignored.
            if (Dok.fingerId == DokunmaID) { touchPosition = Dok.position; }
            }
            if (DokunmaID == -1) { return; }
        }



        Vector3 worldPosition = Camera.main.ScreenToWorldPoint(touchPosition);
        worldPosition.z = 0f;


        // A raycast with zero direction only tests the collider under the point.
        if (mDown && GidenT == null) {

            worldPosition.z = 0f;
            RaycastHit2D hit = Physics2D.Raycast(worldPosition, Vector2.zero);
            if (hit.collider != null) {
                if (hit.collider.name.Contains("Piyon")) {
                    PiyonSay++;
                    if (PiyonSay > 3) { PiyonSay = 0; }
                    GidenT = hit.collider.gameObject.transform;
                }
            }
        }

        if (GidenT != null)
        {           
            // The piece freezes while the pointer is outside the strip and resumes when the
            // pointer re-enters.
            if (PositionKontrol(touchPosition, Alan[alanNo]) == false) { return; }

            GidenT.position = worldPosition;
        }


    }

    /// <summary>
    /// Flips y to measure from the top before the test. Both rects span the full height, so in
    /// practice only x decides.
    /// </summary>
    bool PositionKontrol(Vector2 tPos, Rect kare)
    {

        Vector3 gecici = tPos;
        gecici.y = yukseklik - tPos.y;

        if (kare.Contains(gecici))
        {
            return true;
        }

        return false;
    }

}
