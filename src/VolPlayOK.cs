/*
 * When the button touch ends, calls PlayBitti on the PlajKontroler's G4Kontrol and plays a short
 * referee sound.
 */
using UnityEngine;

public class VolPlayOK : ButtonTek {
	
    protected override void DokunmaBitti()
    {
        GameObject PlajKontrol = GameObject.Find("PlajKontroler");
        PlajKontrol.GetComponent<G4Kontrol>().PlayBitti();
        KamerSes KS = Camera.main.GetComponent<KamerSes>();
        if (KS) { KS.HakemKisa(); }


    }
}
