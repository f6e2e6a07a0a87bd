/*
 * Runs a two-sided throwing round with mouse or touch input. Start finds the scene objects, picks
 * which side (TopAtan 1 or 2) throws, and places everything through OyunKur. Update maps input to
 * a side number and feeds ParmakDown, ParmakDrag and ParmakUp. The throwing side presses near Top,
 * drags to aim and scale Ok, and releases to launch Top; the other side moves Hand. FixedUpdate
 * shows playTamButon once a thrown Top slows down, and PlayBitti swaps sides and resets. KaleHand
 * calls SkorYaz, which ends the game once a score passes MaxSkor.
 */
using UnityEngine;

public class G3Kontrol : MonoBehaviour {

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so Start sets this to 1 or 2; OyunKurYine
	/// then alternates it.
	/// </summary>
	public int TopAtan; // 1-2

	GameObject playTamButon;
	GameObject Top;
	GameObject Hand;
	GameObject Ok;
	FontSprites ScoreF;

	public int Skor1;
	public int Skor2;

	/// <summary>
	/// Scores are compared with &gt;, so the game ends when a side reaches 65.
	/// </summary>
	int MaxSkor=64;

	/// <summary>
	/// Set by a press within 1 unit of Top on the throwing side; ParmakDrag and the release
	/// handling only run while it is true.
	/// </summary>
	bool Basladi;
	public float AtmaCarpan=8;   // 7-8
	/// <summary>
	/// True from release until the next OyunKur. It blocks a second aim and lets FixedUpdate bring
	/// up playTamButon.
	/// </summary>
	bool TopGitti;
	Rigidbody2D TopRB; // Top un rigidbody2D si

	Vector3 Eltop;
	/// <summary>
	/// Aim origin captured at press time; only x and y are written, and both drag and launch are
	/// measured from it.
	/// </summary>
	Vector3 ilk; // Top un olduğu yer
	Vector3 SonYer;
	float ekranEn;

	public bool Gololdu;

	public bool OyunBitti; // BU 4 RUZĞE YATAY OLAN
	MainKontrolr mainSC;

	
	// Use this for initialization
	void Start () {
		
		// Screen width in pixels, used only to split mouse input into left and right halves.
		ekranEn = Screen.width;   // Ekranın genişliği 4:3  750 245 pix eder
		
		TopAtan = Random.Range(1,3);
	
		// Play butonu
		playTamButon = GameObject.Find("PlayTamam");
		
		// Top
		Top = GameObject.FindGameObjectWithTag("Player");

		 // Sol el
		Hand = GameObject.FindGameObjectWithTag("Hand");
		
		// Yön Ok
		Ok = Instantiate(Resources.Load("yonok", typeof(GameObject))) as GameObject;
		Ok.transform.position = Top.transform.position;
		Ok.SetActive(false);
		
		// Skor için
		GameObject[] FontObj = GameObject.FindGameObjectsWithTag("FontSprite");
		// If several objects are named ScoreFont, the last one found is kept.
		foreach(GameObject FO in FontObj)
		{
			if(FO.name=="ScoreFont") ScoreF=FO.GetComponent<FontSprites>();
		}

		
        TopRB = Top.GetComponent<Rigidbody2D>();
		
		// Play butonu halen gelmiyor
		playTamButon.SetActive(false);
		
		// Must run after TopRB is assigned, because OyunKur clears TopRB's velocities.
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
		TopGitti=false;
		Gololdu=false;
		// Side 1 puts Top at x=-7 and Hand at x=7; side 2 mirrors both, so the thrower always
		// starts on its own half.
		if(TopAtan==1)
		{
			playTamButon.transform.position = new Vector3(-8.42f,0,0);
			Top.transform.position = new Vector3(-7,0,0);
			Hand.transform.position = new Vector3(7,0,0);
		}
		else
		{
			playTamButon.transform.position = new Vector3(8.42f,0,0);
			Top.transform.position = new Vector3(7,0,0);
			Hand.transform.position = new Vector3(-7,0,0);	// sag el
		}
		
		
        TopRB.angularVelocity = 0;
		TopRB.velocity=Vector2.zero;
		playTamButon.SetActive(false);		
		
	}
	
	public void SkorYaz(int Kim)
	{
		// While this is true, FixedUpdate damps Top every step and KaleHand ignores further
		// triggers, until OyunKur clears it.
		Gololdu=true;
		if(Kim==1) Skor1 +=1;
		if(Kim==2) Skor2 +=1;
		
		if(Skor1>MaxSkor || Skor2>MaxSkor) ScoreF.colorTint=Color.yellow;
		
		// Skor2 is shown first. For example, Skor1=3 and Skor2=5 display as "5 - 3".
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
		// top sabitlendiyse tamam gelsin
		if(TopGitti)
		{
	        // After a throw, the button appears once speed drops below 20; the activeInHierarchy
	        // check avoids reactivating it every step.
	        if(TopRB.velocity.magnitude<20 && playTamButon.activeInHierarchy==false)
			{
				playTamButon.SetActive(true);
			}
		}
		
		// Each physics step keeps 95% of the speed, so after 20 steps about 0.95^20 ≈ 0.36 of it
		// remains.
		if(Gololdu) TopRB.velocity= TopRB.velocity*0.95f;
		
	}
	
	
	void ParmakDown(Vector3 ParmakYeri, int Pno)
	{		
		if(TopAtan==Pno)
		{
			// A sound plays only for some of the random draws, so not every press is voiced.
			int Ses1=Random.Range(1,5);
			
			if(Ses1==1)
			{
				KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
				if(KSc)	KSc.HandAyak();
			}
			
			if(Ses1==3)
			{
				KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
				if(KSc)	KSc.HandAyak2();
			}
			
			if(Ses1==5)
			{
				KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
				if(KSc)	KSc.HandAyak3();
			}
			
		
				
			ParmakYeri.z=0;
			
			float Dist = Vector3.Distance(ParmakYeri, Top.transform.position);

			// Presses more than 1 unit from Top are ignored after the possible sound.
			if(Dist>1) return;
			
			// Basladi is set before the TopGitti check; ParmakDrag and ParmakUp return early on
			// their own while TopGitti is true.
			Basladi=true;
			
			if(TopGitti) return;
			
			Ok.SetActive(true);
			
			TopRB.velocity=Vector2.zero;
			TopRB.angularVelocity = 0;
			
			ilk.x=Top.transform.position.x;
			ilk.y=Top.transform.position.y;
			Ok.transform.position= Top.transform.position;
			Ok.SetActive(true);
		}
		else
		{
			float Dist = Vector3.Distance(ParmakYeri, Top.transform.position);

			// The non-throwing side stops Top if it presses within 1 unit of it, and Hand always
			// jumps to the press point.
			if(Dist<1)
			{
				TopRB.velocity=Vector2.zero;
				TopRB.angularVelocity = 0;
			}
			
			ParmakYeri.z=0;
			Hand.transform.position=ParmakYeri;
			
			KamerSes KSc= Camera.main.GetComponent<KamerSes>();       // ses den geliyor
		    if(KSc)	KSc.HandTut();
		}
	}

	void ParmakDrag(Vector3 ParmakYeri,int Pno)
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

			// A drag point more than √3 (about 1.73) from ilk is pulled onto a circle of radius 2.
			// For example, a finger 3 units right of ilk gives 9 > 3, so nokta becomes ilk +
			// (2,0).
			if(kV.x*kV.x + kV.y*kV.y >3)
			{
				float Atan = Mathf.Atan2(kV.y,kV.x);
				
				nokta.x = 2f*Mathf.Cos(Atan) + ilk.x;
				nokta.y = 2f*Mathf.Sin(Atan) + ilk.y;
			}
			
			Eltop=nokta;

			Vector2 ilkVek = new Vector2(ilk.x - Eltop.x, ilk.y-Eltop.y);
			
			
			float HPower = ilkVek.magnitude;
			
			// Ok's scale stays between 0.5 and 1.5; any clamped drag point at distance 2 gives
			// 1.5.
			if(HPower<0.5f) HPower=0.5f;
			if(HPower>1.5f) HPower=1.5f;
			
			Ok.transform.localScale = new Vector3(HPower,HPower,HPower );
			
			Vector3 posDif= Eltop-ilk ;
			 
			// Drag angle plus 90 degrees. Dragging straight down gives atan2(-1,0) = -90, so the
			// rotation is 0. A Slerp with t=1 returns the target rotation.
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
			if(KSc)	KSc.HandAt();
			
			Basladi = false;
			// Velocity points from the release point back toward ilk and uses the raw release
			// point, not the clamped nokta. Releasing 1 unit left of ilk gives (1,0)*8, which is 8
			// units/s to the right.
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
		// Input is frozen while the game is over or MenuANIM reports a menu open.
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
				// ParmakUp clears Basladi only on the throwing side, so it is also cleared here
				// after any release.
				Basladi=false;
			}
			
		}
		else
		{
			// Basladi is shared, so while it is set, every touch in this loop feeds ParmakDrag for
			// its own side.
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
