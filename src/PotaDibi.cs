/*
 * Trigger under the hoop. A Player-tagged ball faster than 9 plays a floor sound. Any body named
 * Top1 or Top2 slower than 10, on entry or while it stays, is passed to G2Kontroler.TopYerine with
 * its number.
 */
using UnityEngine;

public class PotaDibi : MonoBehaviour
{
    G2Kontroler BasketSc;
    void Start()
    {
        GameObject BasketKontrol = GameObject.Find("BasketKontroler");
        BasketSc = BasketKontrol.GetComponent<G2Kontroler>();
    }

    void OnTriggerEnter2D(Collider2D ne)
    {
        Rigidbody2D toprd2D= ne.GetComponent<Rigidbody2D>();
        if (ne.tag == "Player")
        {
            if(toprd2D.velocity.magnitude>9)
            {
                KamerSes KS = Camera.main.GetComponent<KamerSes>();
                if(KS){KS.BasketYere();}
            }
        }
        // The ranges overlap: a speed of 9.5 both plays the sound and calls TopYerine. This check
        // applies to every collider, not just those tagged Player.
        if (toprd2D.velocity.magnitude < 10)
        {          
            if (ne.name == "Top1")
            {
                BasketSc.TopYerine(1);                
            }
            if (ne.name == "Top2")
            {
                BasketSc.TopYerine(2);
            }
        }
    }
    /// <summary>
    /// Runs every physics step while the body overlaps, so a ball that slows below 10 inside the
    /// trigger is still returned.
    /// </summary>
    void OnTriggerStay2D(Collider2D ne)
    {
        Rigidbody2D toprd2D = ne.GetComponent<Rigidbody2D>();
        if (toprd2D.velocity.magnitude < 10)
        {            
            if (ne.name == "Top1")
            {
                BasketSc.TopYerine(1);
            }
            if (ne.name == "Top2")
            {
                BasketSc.TopYerine(2);
            }
        }
    }
}
