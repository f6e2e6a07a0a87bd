/*
 * Volleyball ground trigger named SagZemin or SolZemin. Depending on which side TopAtan says
 * served, a body landing here either scores for TopAtan with a win sound, or is relaunched
 * straight up. No tag is checked, so any entering collider counts.
 */
using UnityEngine;

public class VolZemin : MonoBehaviour {

    G4Kontrol PlajSc;

    public float ZiplatmaG = 10f;
    // Use this for initialization
    void Start () {
      GameObject PlajKontrol = GameObject.Find("PlajKontroler");
      PlajSc = PlajKontrol.GetComponent<G4Kontrol>();
    }

    void Ziplat(GameObject ne)
    {
        Rigidbody2D rigD = ne.GetComponent<Rigidbody2D>();
        // Only bodies slower than 7 are relaunched, and faster ones keep their motion. With the
        // default ZiplatmaG of 10, the new velocity is (0, 10).
        if (rigD.velocity.magnitude < 7)
        {
            rigD.velocity = new Vector2(0, ZiplatmaG);
        }
    }

    void PuanVer()
    {
        // Points always go to the side stored in TopAtan, whichever ground was hit.
        PlajSc.SkorYaz(PlajSc.TopAtan);
    }

    void OnTriggerEnter2D(Collider2D ne)
    {
            if (PlajSc.TopAtan == 1)//player1 deyken 
            {
                if (name == "SagZemin")
                {//top sağ zemine değdiyse
                    PuanVer();
                    KamerSes KS = Camera.main.GetComponent<KamerSes>();
                    if (KS) { KS.VolWinn(); }
                }
                if (name == "SolZemin")
                {//top sol zemine değdiyse
                    Ziplat(ne.gameObject);                   
                }               
            }
            else//player2 deyken                 
            {    
                if (name == "SagZemin")
                {//top sağ zemine değdiyse
                    Ziplat(ne.gameObject);
                }
                if (name == "SolZemin")
                {
                    PuanVer();
                    KamerSes KS = Camera.main.GetComponent<KamerSes>();
                    if (KS) { KS.VolWinn(); }
                }
             }              
    }
}
