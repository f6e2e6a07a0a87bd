/*
 * Plays the backboard sound on the main camera's KamerSes when a Player-tagged collider enters.
 */
using UnityEngine;

public class PotaSes : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D ne)
    {
        if (ne.tag == "Player")
        {
             KamerSes KS = Camera.main.GetComponent<KamerSes>();
            if(KS){KS.BasketPotaArka();}
        }
    }   
}
