/*
 * Runs the same press-drag-release throwing loop as G3Kontrol, with different layout and rules.
 * The aim press must land near fixed points read from scene objects solY and sagY, not near Top,
 * and the first round always uses side 2. Update routes input by side to ParmakDown, ParmakDrag
 * and ParmakUp, and FixedUpdate brings up playTamButon after a throw. PlayBitti swaps sides
 * through OyunKurYine. SkorYaz counts at most one score per round and ends the game once a score
 * passes 25.
 */
using UnityEngine;

public class G4Kontrol : MonoBehaviour {

	public int TopAtan; // 1-2

	GameObject playTamButon;
	GameObject Top;
	GameObject Hand;
	GameObject Ok;	// yön ok
	
	FontSprites ScoreF;

	public int Skor1;
	public int Skor2;

	/// <summary>
	/// Scores are compared with &gt;, so the game ends when a side reaches 26.
	/// </summary>
	int MaxSkor=25;


	bool Basladi;
	public float AtmaCarpan=8;   // 7-8
	bool TopGitti;
	Rigidbody2D TopRB; // Top un rigidbody2D si

	Vector3 Eltop;
	Vector3 ilk; // Top un olduğu yer
	Vector3 SonYer;
	float ekranEn;

	public bool Gololdu;
	 
	
	/// <summary>
	/// Aim anchors copied once in Start from solY and sagY; moving those objects later has no
	/// effect.
	/// </summary>
	Vector3 solYi;
	Vector3 sagYi;
	
	public bool OyunBitti; // BU 4 RUZĞE YATAY OLAN
	MainKontrolr mainSC;

	
	// Use this for initialization
	void Start () {
		
		ekranEn = Screen.width;   // Ekranın genişliği 4:3  750 245 pix eder
		
		TopAtan = Random.Range(1,3);
	
		// Play butonu
		playTamButon = GameObject.Find("PlayTamam");
		
		// Top
		Top = GameObject.FindGameObjectWithTag("Player");

		 // Sol el
		Hand = GameObject.FindGameObjectWithTag("Hand");
		
		
		// Top atılacak yerler
		solYi=GameObject.Find("solY").transform.position;
		sagYi=GameObject.Find("sagY").transform.position;
		
		
		// Yön Ok
		Ok = Instantiate(Resources.Load("yonok", typeof(GameObject))) as GameObject;
		

		// Skor için
		GameObject[] FontObj = GameObject.FindGameObjectsWithTag("FontSprite");
		foreach(GameObject FO in FontObj)
		{
			if(FO.name=="ScoreFont") ScoreF=FO.GetComponent<FontSprites>();
		}

		
        TopRB = Top.GetComponent<Rigidbody2D>();
		
		// Play butonu halen gelmiyor
		playTamButon.SetActive(false);
		
		// Overrides the random pick above, so the first round always starts with side 2.
		TopAtan=2;
		OyunKur();
		
		mainSC= GameObject.FindGameObjectWithTag("GameController").GetComponent<MainKontrolr>();
	}
	
	
	// Play butonu geldiğinde basılıyor
	public void PlayBitti()
	{
		OyunKurYine();
	}
	
	void OyunKurYine()
	{
		if(TopAtan==1) TopAtan=2;
		else TopAtan=1;
		
		OyunKur();
	}
	
	void OyunKur()
	{
		Gololdu=false;
		
		// Ok stays visible at the aim anchor between throws, with its rotation reset so no stale
		// aim shows.
		Ok.SetActive(true);
		Ok.transform.rotation = Quaternion.identity;
		
		TopGitti=false;
		if(TopAtan==1)
		{
			playTamButon.transform.position = new Vector3(-9,5,0);
			Top.transform.position = new Vector3(-8.8f,-3,0);
			Hand.transform.position = new Vector3(5,1,0);
			// The Hand x scale is 1 for side 1 and -1 for side 2, mirroring Hand toward the
			// opposite half.
			Hand.transform.localScale = new Vector3(1,1,1); // sol taraf yukarıda
			Ok.transform.position= solYi;
		}
		else
		{
			playTamButon.transform.position = new Vector3(9,5,0);
			Top.transform.position = new Vector3(8.8f,-3,0);
			Hand.transform.position = new Vector3(-5,1,0);	// sag el
			
			Hand.transform.localScale = new Vector3(-1,1,1); // sa taraf yukarıda
			
			Ok.transform.position= sagYi;
		}
		
        TopRB.angularVelocity = 0;
		TopRB.velocity=Vector2.zero;
		playTamButon.SetActive(false);		
	}
	
	public void SkorYaz(int Kim)
	{
		// Only the first call per round counts until OyunKur clears Gololdu; later calls return
		// without changing anything.
		if(Gololdu) return;
		Gololdu=true;
		
		// Kim 1-Away second 2-Home first
		if(Kim==2) Skor1 +=1;
		if(Kim==1) Skor2 +=1;
		
		
		
		if(Skor1>MaxSkor || Skor2>MaxSkor) ScoreF.colorTint=Color.yellow;
		
		string tam = Skor2.ToString()+" - "+Skor1.ToString();
		ScoreF.MetinDegis(tam);
		
		//Max geçince bitiriyorlar
		if((Skor1>MaxSkor || Skor2>MaxSkor))
		{
			OyunBitti=true;
			mainSC.MenuGelsin(1);
		}
	}
	
	void FixedUpdate()
	{
		// Stops the button check and damping once the game is over.
		if(OyunBitti) return;
		
		// top sabitlendiyse tamam gelsin
		if(TopGitti)
		{
	        if(TopRB.velocity.magnitude<20 && playTamButon.activeInHierarchy==false)
			{
				playTamButon.SetActive(true);
			}
		}
		
		if(Gololdu) TopRB.velocity= TopRB.velocity*0.95f;
		
	}
	
	
	void ParmakDown(Vector3 ParmakYeri, int Pno)
	{		
		if(TopAtan==Pno)
		{
			ParmakYeri.z=0;
			Vector3 Hedef;
			
			if(TopAtan==1) Hedef= solYi; else Hedef= sagYi;
			
			// The press must be within 1 unit of the side's anchor (solYi or sagYi), not of Top.
			float Dist = Vector3.Distance(ParmakYeri, Hedef);
	
			if(Dist>1) return;
			
			Basladi=true;
			
			if(TopGitti) return;
			Ok.SetActive(true);
			 // ilk becomes the anchor itself, so aim and launch are measured from the anchor even
			 // though Top sits at (±8.8,-3).
			 ilk = Hedef;
			  Ok.transform.position = Hedef;
			Ok.SetActive(true);
		}
		else
		{
			
			float Dist = Vector3.Distance(ParmakYeri, Top.transform.position);

			// The catch radius is 0.5 here, tighter than G3Kontrol's 1, and the catch sound plays
			// only on a catch.
			if(Dist<0.5f)
			{
				TopRB.velocity=Vector2.zero;
				TopRB.angularVelocity = 0;
				
				KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
				if(KSc)	KSc.VolTut();
			}
			
			ParmakYeri.z=0;
			Hand.transform.position=ParmakYeri;
			
			
		
		}
	}

	void ParmakDrag(Vector3 ParmakYeri, int Pno)
	{

		// Doğru Parmağa savrulacak
		if(TopAtan==Pno)
		{
			if(TopGitti) return;
			
			if(!Basladi) return;
			
			
			Vector3 kV= Vector3.one;
			Vector3 nokta= ParmakYeri;

			
			nokta.z = 1;
			
			kV.x= nokta.x-ilk.x; kV.y= nokta.y-ilk.y;

			// Points beyond √3 from ilk are pulled onto a radius-2 circle. For example, a drag of
			// (0,-3) becomes ilk + (0,-2).
			if(kV.x*kV.x + kV.y*kV.y >3)
			{
				float Atan = Mathf.Atan2(kV.y,kV.x);
				
				nokta.x = 2f*Mathf.Cos(Atan) + ilk.x;
				nokta.y = 2f*Mathf.Sin(Atan) + ilk.y;
			}
			
			Eltop=nokta;

			Vector2 ilkVek = new Vector2(ilk.x - Eltop.x, ilk.y-Eltop.y);
			
			
			float HPower = ilkVek.magnitude;
			
			if(HPower<0.5f) HPower=0.5f;
			if(HPower>1.5f) HPower=1.5f;
			
			Ok.transform.localScale = new Vector3(HPower,HPower,HPower );
			
			Vector3 posDif= Eltop-ilk ;
			 
			posDif.z = (Mathf.Atan2(posDif.y, posDif.x) * Mathf.Rad2Deg + 90);
			 
			Ok.transform.rotation = Quaternion.Slerp (Ok.transform.rotation, Quaternion.Euler (0, 0, posDif.z), 1);
		}
		else
		{
			ParmakYeri.z=0;
			Hand.transform.position=ParmakYeri;
		}
	}

	void ParmakUp(Vector3 SonVektor,int Pno)
	{
		// doğru yere at
		if(TopAtan==Pno)
		{
			if(TopGitti) return;
			
			KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
			if(KSc)	KSc.VolVur();
			
			
			Basladi = false;
			// The vector from release to anchor, times AtmaCarpan, is applied to Top wherever Top
			// currently is. Releasing 0.5 below the anchor gives (0,0.5)*8, which is 4 units/s
			// upward.
			Vector2 kV = new Vector2(ilk.x - SonVektor.x, ilk.y -SonVektor.y);
			Top.GetComponent<Rigidbody2D>().isKinematic=false;
			Top.GetComponent<Rigidbody2D>().velocity=kV * AtmaCarpan;
			
			TopGitti=true;
			Ok.SetActive(false);
		}
		else
		{
			SonVektor.z=0;
			Hand.transform.position=SonVektor;
		}
	}
	
	void Update () {
		
		if(OyunBitti) return;
		if(MenuANIM.MenuAcik) return;
		
		
		int fingerID=0;
		
		// Mouse sağda mı, yoksa sold a mı
		
		if( Input.touchCount == 0)
		{
			fingerID=0;
			
			// Sağ sol alanlar 1 sol 2 sağ
			if(Input.mousePosition.x < ekranEn*0.5f) fingerID=1; else fingerID=2;

			
			Vector2 MPos = Input.mousePosition;
			Vector3 worldPos = Camera.main.ScreenToWorldPoint(MPos);
		
			worldPos.z = 0;
			
			if(Input.GetMouseButtonDown(0)) ParmakDown(worldPos, fingerID);


			if(Basladi) ParmakDrag(worldPos, fingerID);
			
			
			if(Basladi && Input.GetMouseButtonUp(0))			
			{
				SonYer = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				ParmakUp(SonYer, fingerID);
				Basladi=false;
			}
			
		}
		else
		{
			for(int i=0; i<Input.touchCount; i++)
			{
				Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
				worldPos.z=0;
				

				//-- Touch Began
				if(worldPos.x <0)
				{
				if(Input.GetTouch(i).phase == TouchPhase.Began) ParmakDown(worldPos,1);

				if(Basladi) 
				{
				ParmakDrag(worldPos,1);
				}
				
					if(Basladi) 
					{
						if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) 
						{
							ParmakUp(worldPos,1);
						}
					}
				}
				else
				{
				if(Input.GetTouch(i).phase == TouchPhase.Began) ParmakDown(worldPos,2);

				if(Basladi) ParmakDrag(worldPos,2);
				
					if(Basladi) 
					{
						if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) 
						{
							ParmakUp(worldPos,2);
						}
					}

				}
			
			}
		}

		
		
	}
}
