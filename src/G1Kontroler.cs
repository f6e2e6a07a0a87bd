/*
 * Runs a single-ball turn game in which one side shoots and the other side first sets piyon1 to
 * piyon3 in place. After a short delay, Start calls OyunKur, which lays out the ball, piyons,
 * buttons and NoktaLar mirrored for whichever side TopAtan names. Update only takes input once
 * PiyonKoydum has made NereSerbest equal TopAtan. It then passes touch or mouse input through
 * ParmakDown, ParmakDrag and ParmakUp, which share ilk as the ball's anchor. FixedUpdate shows the
 * play-done button once the shot slows, and PlayBitti or SkorYaz end the turn.
 */
using UnityEngine;

public class G1Kontroler : MonoBehaviour {

	private MainKontrolr mainSC;
	private bool Basladi=false;
	private GameObject Ok;
	private Vector3 ilk;
	private Vector3 SonYer;
	private bool TopGitti=false;
	private GameObject Eltop;
	private GameObject Top;
	private GameObject NoktaLar;
	public int TopAtan=0;//Top Attıran 1 veya 2
	/// <summary>
	/// Update accepts input only while this equals TopAtan; OyunKur sets it to the other value and
	/// PiyonKoydum sets it back.
	/// </summary>
	public int NereSerbest=1; //Nereye Top Kontroludüyor.
	private Rigidbody2D TopRB;
	private GameObject PiyonGo;
	private GameObject piyon1;
	private GameObject piyon2;
	private GameObject piyon3;
	private GameObject playTamButon;
	private GameObject diztamButon;
	/// <summary>
	/// A side must exceed this, so the game ends when a score reaches 46.
	/// </summary>
	private int MaxSkor=45;
	public float AtmaCarpan=10.0f;

	private FontSprites ScoreF;
	public int Skor1=0;
	public int Skor2=0;
	/// <summary>
	/// Set by SkorYaz so FixedUpdate damps the ball; OyunKurYine clears it.
	/// </summary>
	private bool Gololdu=false;
	public bool OyunBitti=false;

	void Awake(){
		Top=GameObject.FindGameObjectWithTag("Player");
		// Without the tagged ball, Awake stops here and Ok and Eltop stay unassigned.
		if(Top==null){
			Debug.LogWarning("Top TAG belirle");
			return;
		}else{
			TopRB=Top.GetComponent<Rigidbody2D>();
		}

		Ok=Instantiate(Resources.Load("yonok",typeof(GameObject))) as GameObject;
		Ok.transform.position=Top.transform.position;

		Eltop=GameObject.FindGameObjectWithTag("Finish");
		Ok.SetActive(false);
	}
	
	// Use this for initialization
	void Start () {

		// The integer overload excludes the upper bound, so this yields 1 or 2.
		TopAtan=Random.Range(1,3);

		PiyonGo=GameObject.Find("PiyonMoveGo");
		piyon1=GameObject.Find("Piyon1");
		piyon2=GameObject.Find("Piyon2");
		piyon3=GameObject.Find("Piyon3");
		diztamButon=GameObject.Find("DizTamam");
		playTamButon=GameObject.Find("PlayTamam");
		NoktaLar=GameObject.Find("NoktaLar");
		// The delay lets the rest of Start assign mainSC, which OyunKurIlk uses.
		Invoke("OyunKurIlk",.2f);

		mainSC=GameObject.FindGameObjectWithTag("GameController").GetComponent<MainKontrolr>();

		ilk.x=Top.transform.position.x;
		ilk.y=Top.transform.position.y;

		GameObject[] fss=GameObject.FindGameObjectsWithTag("FontSprite");
		foreach(GameObject obje in fss){
			if(obje.name=="ScoreFont")
				ScoreF=obje.GetComponent<FontSprites>();
		}
	}

	public void SkorYaz(int Kim){
		Gololdu=true;
		if(Kim==1)
			Skor1++;
		if(Kim==2)
			Skor2++;

		// Example: Skor1 going from 45 to 46 turns the text yellow and opens menu 1 below.
		if(Skor1>MaxSkor || Skor2>MaxSkor)
			ScoreF.colorTint=Color.yellow;
					
		// Skor2 is shown on the left.
		string metin=Skor2.ToString()+" - "+Skor1.ToString();
		ScoreF.MetinDegis(metin);
		if(Skor1>MaxSkor || Skor2>MaxSkor){
			OyunBitti=true;
			mainSC.MenuGelsin(1);
		}
	}

	void FixedUpdate(){
		if(TopGitti){
			// Shows the play-done button once a launched ball drops below 6 units per second.
			if(TopRB.velocity.magnitude<6){
				if(!playTamButon.activeInHierarchy){
					playTamButon.SetActive(true);
				}
			}

		}

		if(Gololdu){
			// Each physics step keeps 95%, so a speed of 10 falls to about 6 after ten steps.
			TopRB.velocity=	TopRB.velocity*.95f;
		}
	}
	public void PlayBitti(){
		OyunKurYine();
		mainSC.MenuGelsin(2);
	}
	/// <summary>
	/// Copying TopAtan into NereSerbest is what unblocks the shot in Update.
	/// </summary>
	public void PiyonKoydum(){
		if(TopAtan==1)
			NereSerbest=1;
		else
			NereSerbest=2;

		NoktaLar.SetActive(false);

		KamerSes camsc=Camera.main.GetComponent<KamerSes>();
		if(camsc)
			camsc.HakemSes();

		diztamButon.SetActive(false);
	}

	public void PiyonaDokundu(){
		diztamButon.SetActive(true);
	}

	void OyunKurYine(){
		
		// Swaps the shooting side before the layout is rebuilt for it.
		if(TopAtan==1){
			TopAtan=2;
		}else{
			TopAtan=1;
		}
		OyunKur();
		Gololdu=false;
	}
	void PiyonDonder(){
		piyon1.transform.Rotate(new Vector3(0,0,180));
		piyon2.transform.Rotate(new Vector3(0,0,180));
		piyon3.transform.Rotate(new Vector3(0,0,180));
	}
	void OyunKurIlk(){

		mainSC.MenuGelsin(2);
		OyunKur();
	}
	void OyunKur(){
		TopGitti=false;
		PiyonGo.GetComponent<PiyonMove>().PiyonSay=0;
		diztamButon.SetActive(false);
		playTamButon.SetActive(false);
		Top.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		Top.GetComponent<Rigidbody2D>().angularVelocity=0;
		// Quaternion z is 1 after a 180° turn and 0 at identity; resetting first keeps PiyonDonder
		// from stacking turns.
		if(piyon1.transform.rotation.z !=0){
			piyon1.transform.rotation=Quaternion.identity;
			piyon2.transform.rotation=Quaternion.identity;
			piyon3.transform.rotation=Quaternion.identity;
		}

		if(TopAtan==1){
			// The opposite value blocks the shooter's input until PiyonKoydum runs.
			NereSerbest=2;
			piyon1.transform.position=new Vector3(3.64f,-3.84f,0);
			piyon2.transform.position=new Vector3(5.3f,-2.98f,0);
			piyon3.transform.position=new Vector3(5.3f,-4.86f,0);
			diztamButon.transform.position=new Vector3(7.85f,0);
			playTamButon.transform.position=new Vector3(-7.64f,0f,0);
				
			Top.transform.position=new Vector3(-5,0,1.5f);

			NoktaLar.SetActive(true);
			NoktaLar.transform.position=new Vector3(7.7f,0,3.0f);
				
		}else{
			NereSerbest=1;
			piyon1.transform.position=new Vector3(-3.64f,-3.84f,0);
			piyon2.transform.position=new Vector3(-5.3f,-2.98f,0);
			piyon3.transform.position=new Vector3(-5.3f,-4.86f,0);
			diztamButon.transform.position=new Vector3(-7.85f,0);
			Top.transform.position=new Vector3(5,0,1.5f);
			playTamButon.transform.position=new Vector3(7.64f,0f,0);
			NoktaLar.SetActive(true);
			NoktaLar.transform.position=new Vector3(-0.2f,0,3.0f);
			// The piyons are placed on the left here and turned to face the other way.
			PiyonDonder();
		}

			Ok.transform.position=Top.transform.position;
			Ok.transform.rotation=Quaternion.identity;
		Ok.SetActive(false);

	}



	void ParmakDown(Vector3 ParmakYeri){
		TopGitti=false;
		Ok.SetActive(true);
		Eltop.transform.position=Top.transform.position;
		Top.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
		Top.GetComponent<Rigidbody2D>().angularVelocity=0;
		ilk.x=Top.transform.position.x;
		ilk.y=Top.transform.position.y;
		Ok.transform.position=Top.transform.position;
		Ok.SetActive(true);
	}
	void ParmakDrag(Vector3 ParmakYeri){

		if(TopGitti)
			return;
			
		// The handle follows the finger but is pushed out to exactly 2 units once farther than √3;
		// for example, a finger 3 units right of ilk puts Eltop 2 units right.
		Vector3 tmpV=Vector3.one;
		Vector3 tmpV2=ParmakYeri;
		tmpV2.z=1;
		tmpV.x=tmpV2.x-ilk.x;
		tmpV.y=tmpV2.y-ilk.y;
		if(tmpV.x*tmpV.x+tmpV.y*tmpV.y>3){
			float ang=Mathf.Atan2(tmpV.y,tmpV.x);
			tmpV2.x=2*Mathf.Cos(ang)+ilk.x;
			tmpV2.y=2*Mathf.Sin (ang)+ilk.y;
		}
		Eltop.transform.position=tmpV2;
		Vector2 v=new Vector2(ilk.x-Eltop.transform.position.x,ilk.y-Eltop.transform.position.y);
		float mag=v.magnitude;
		// Arrow scale is handle distance clamped to 0.5–1.5, so a 2-unit pull gives 1.5.
		if (mag<.5f)
			mag=.5f;
		if(mag>1.5f)
			mag=1.5f;
		Ok.transform.localScale=new Vector3(mag,mag,mag);
		Vector3 tempV3=Eltop.transform.position-ilk;
		// +90° aligns the arrow; a handle straight below the ball gives 0°, and Slerp with t=1
		// snaps to the target.
		float rad=(Mathf.Atan2(tempV3.y,tempV3.x)*Mathf.Rad2Deg)+90;
		Ok.transform.rotation=Quaternion.Slerp(Ok.transform.rotation,Quaternion.Euler(0f,0f,rad),1f);
		
	}
	void ParmakUp(Vector2 SonVektor){
		// Velocity is ilk minus the unclamped release point times AtmaCarpan; releasing 1.5 units
		// left of the ball gives (15, 0).
		Vector2 ilkV=new Vector2( ilk.x-SonVektor.x,ilk.y-SonVektor.y);
		Top.GetComponent<Rigidbody2D>().isKinematic=false;
		Top.GetComponent<Rigidbody2D>().velocity= ilkV * AtmaCarpan;
		TopGitti=true;
		Ok.SetActive(false);

		KamerSes camsc=Camera.main.GetComponent<KamerSes>();
		if(camsc)
			camsc.FreeKickSes();
	}
	// Update is called once per frame
	void Update () {
		if(OyunBitti)
			return;
		if(MenuANIM.MenuAcik)
			return;
		// Only the side named in NereSerbest may act, and only after it matches TopAtan.
		if(TopAtan==1 && NereSerbest==2){//hangi piyon bekliyorsa
			return;
		}
		if(TopAtan==2 && NereSerbest==1){
			return;
		}
		if(Input.touchCount>0){
			Vector3 ParmakYeri=Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			ParmakYeri.z=0;
			// A drag starts only if the first touch begins within 2 units of the ball.
			if(Input.GetTouch(0).phase==TouchPhase.Began){
				float mesafe=Vector2.Distance(ParmakYeri,Top.transform.position);
				if(mesafe<2.0f){
					Basladi=true;
					ParmakDown(ParmakYeri);
				}
			}
			
			if(Basladi){
				ParmakDrag(ParmakYeri);
			}
			if(Basladi){
				if(Input.GetTouch(0).phase==TouchPhase.Ended){
					ParmakUp(ParmakYeri);
					Basladi=false;
				}
			}
		}else{
			Vector2 mp=Input.mousePosition;
			Vector3 ParmakYeri=Camera.main.ScreenToWorldPoint(mp);

			Vector3 v2=Top.transform.position;

			ParmakYeri.z=v2.z=0;
			if(Input.GetMouseButtonDown(0)){
				float mesafe=Vector3.Distance(ParmakYeri,v2);
				if(mesafe<2.0f){
					Basladi=true;
					ParmakDown(ParmakYeri);
				}
			}

			if(Basladi){
				ParmakDrag(ParmakYeri);
			}

			if(Basladi && Input.GetMouseButtonUp(0)){
				// The release point is read again from the mouse rather than taken from
				// ParmakYeri.
				SonYer=Camera.main.ScreenToWorldPoint(Input.mousePosition);
				ParmakUp(SonYer);
				Basladi=false;
			}
		}
	}
}
