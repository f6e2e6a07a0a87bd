/*
 * Ends a handball round on button release: unless G3Kontrol on HentbolKontroler reports game over,
 * it calls PlayBitti and plays HakemKisa.
 */
using UnityEngine;

public class handPlayOK : ButtonTek
{
	
	protected override  void DokunmaBitti()
	{
		GameObject HKontroler = GameObject.Find("HentbolKontroler");
		if(HKontroler.GetComponent<G3Kontrol>().OyunBitti)return; // özel durumunda çıkıyor
		
		HKontroler.GetComponent<G3Kontrol>().PlayBitti();
		
		KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
		if(KSc)	KSc.HakemKisa();
	}

}
