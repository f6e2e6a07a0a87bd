/*
 * Acts as a goal trigger for G3Kontrol on HentbolKontroler. The first Player entry per round plays
 * a sound and scores by object name; later entries return while Gololdu stays true.
 */
using UnityEngine;

public class KaleHand : MonoBehaviour {

	G3Kontrol HandSc;
	// Use this for initialization
	void Start () {
	
		GameObject HandKontrol = GameObject.Find("HentbolKontroler");
		HandSc = HandKontrol.GetComponent<G3Kontrol>();
	}
	
	
	void OnTriggerEnter2D(Collider2D ne)
	{
		if(HandSc.Gololdu) return;
		
		if(ne.tag=="Player")
		{
			 // handsesi
			 KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
			 if(KSc)	KSc.HandGol();
			
			
			if(name=="KaleHand1") HandSc.SkorYaz(1);
			if(name=="KaleHand2") HandSc.SkorYaz(2);
		}
	}
}
