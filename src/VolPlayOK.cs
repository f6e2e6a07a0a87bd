using UnityEngine;

public class VolPlayOK : ButtonTek {
	
    /// <summary>
    /// On release, ends play on PlajKontroler first, then plays HakemKisa if the camera has a
    /// KamerSes.
    /// </summary>
    protected override void DokunmaBitti()
    {
        GameObject JUMP = GameObject.Find("PlajKontroler");
        JUMP.GetComponent<G4Kontrol>().PlayBitti();
        KamerSes KS = Camera.main.GetComponent<KamerSes>();
        if (KS) { KS.HakemKisa(); }


    }
}
