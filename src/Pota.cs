/*
 * Scores for Pota1 or Pota2 when a Player-tagged ball enters this hoop trigger without moving
 * upward. Each ball scores at most once while its PotaOlur.ZiplaSay stays above zero.
 */
using UnityEngine;

public class Pota : MonoBehaviour
{
    G2Kontroler BasketSc;
    void Start()
    {
        GameObject BasketKontrol = GameObject.Find("BasketKontroler");
        BasketSc = BasketKontrol.GetComponent<G2Kontroler>();
    }

    void OnTriggerEnter2D(Collider2D ne)
    {
        if (ne.tag == "Player")
        {
            KamerSes KS = Camera.main.GetComponent<KamerSes>();
            if(KS){KS.BasketWin();}
            int hitN = ne.GetComponent<PotaOlur>().ZiplaSay;
            if(hitN>0)
            {return;}
            // Set before the velocity check, so an upward entry also uses up that ball's chance to
            // score.
            ne.GetComponent<PotaOlur>().ZiplaSay = 1;

            Rigidbody2D R2D = ne.GetComponent<Rigidbody2D>();
            if (R2D.velocity.y>0)
            { return;}

            if(name == "Pota1")
            {
                BasketSc.SkorYaz(1);
            }
            if (name == "Pota2")
            {
                BasketSc.SkorYaz(2);
            }
        }
    }   
}
