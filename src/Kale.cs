/*
 * Acts as a goal trigger. When an object tagged Player enters, it plays a goal sound and calls
 * G1Kontroler.SkorYaz on FutbolKontroler, choosing 1 or 2 from this object's name.
 */
using UnityEngine;

public class Kale : MonoBehaviour {

	G1Kontroler FutSc;
	// Use this for initialization
	void Start () {
	
		GameObject FutKontrol = GameObject.Find("FutbolKontroler");
		FutSc = FutKontrol.GetComponent<G1Kontroler>();
	}
	
	
	void OnTriggerEnter2D(Collider2D ne)
	{
		if(ne.tag=="Player")
		{
			// ?ses
			 KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
			 if(KSc)	KSc.G1Goal();
			
			// Objects named anything other than Kale1 or Kale2 play the sound but score nothing.
			if(name=="Kale1") FutSc.SkorYaz(1);
			if(name=="Kale2") FutSc.SkorYaz(2);
		}
	}
}
