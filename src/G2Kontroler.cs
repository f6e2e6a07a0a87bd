/*
 * Runs a two-player mode in which each side has its own ball and arrow, and both sides can aim at
 * the same time. Top1, ilk, Ok1, Eltop, TopGitti1 and Atti1 belong to the left ball, and the
 * matching 2-suffixed fields belong to the right ball. ParmakDown, ParmakDrag and ParmakUp each
 * take Pno and act on that set. A ball can be shot once and stays locked until TopYerine puts it
 * back and clears its flags. SkorYaz adds two points per call and ends the game once a score
 * passes MaxSkor.
 */
using UnityEngine;

public class G2Kontroler : MonoBehaviour {
	private Vector3 wp3;
	private GameObject Top1;
	private GameObject Top2;
	private GameObject Ok1;
	private GameObject Ok2;
	private Vector3 ilk;
	private Vector3 ilk2;
	private Vector3 SonYer;
	private Vector3 SonYer2;
	private FontSprites ScoreF;
	/// <summary>
	/// Points come in twos, so the game ends when a score reaches 132.
	/// </summary>
	private int MaxSkor=130;
	public int Skor1=0;
	public int Skor2=0;
	private bool TopGitti1=false;
	private bool TopGitti2=false;
	private Vector3 Eltop;
	private Vector3 Eltop2;
	private bool Basladi=false;
	private bool Basladi2=false;
	/// <summary>
	/// Ball chosen when the mouse drag began, so crossing the screen midline mid-drag keeps the
	/// same ball.
	/// </summary>
	private int FareNo;
	/// <summary>
	/// Set when the ball is shot; ParmakUp ignores that ball until TopYerine clears it.
	/// </summary>
	private bool Atti1=false;
	private bool Atti2=false;
	/// <summary>
	/// Screen width in pixels, read once in Start and compared with the mouse x.
	/// </summary>
	private float ekranEn;
	private bool OyunBitti=false;

	private MainKontrolr mainSC;
	public float AtmaCarpan=4.5f;

	void Awake(){
		Top1=GameObject.Find("Top1");
		Top2=GameObject.Find("Top2");
		Ok1=Instantiate(Resources.Load("yonok",typeof(GameObject))) as GameObject;
		Ok2=Instantiate(Resources.Load("yonok",typeof(GameObject))) as GameObject;
		Ok1.transform.position=Top1.transform.position;
		Ok2.transform.position=Top2.transform.position;
	}
	// Use this for initialization
	void Start () {
		ilk.x=Top1.transform.position.x;
		ilk.y=Top1.transform.position.y;
		ilk2.x=Top2.transform.position.x;
		ilk2.y=Top2.transform.position.y;

		GameObject[] fss=GameObject.FindGameObjectsWithTag("FontSprite");
		foreach(GameObject obje in fss){
			if(obje.name=="ScoreFont")
				ScoreF=obje.GetComponent<FontSprites>();
		}

		Ok1.SetActive(false);
		Ok2.SetActive(false);
		ekranEn=Screen.width;

		mainSC=GameObject.FindGameObjectWithTag("GameController").GetComponent<MainKontrolr>();

	}
	
	public void SkorYaz(int Kim){
		// Crossed on purpose by the code: Kim 1 credits Skor2 and Kim 2 credits Skor1.
		if(Kim==1)
			Skor2+=2;
		if(Kim==2)
			Skor1+=2;

		if(Skor1>MaxSkor || Skor2>MaxSkor)
			ScoreF.colorTint=Color.yellow;

		string metin=Skor1.ToString()+" - "+Skor2.ToString();
		ScoreF.MetinDegis(metin);
		if(Skor1>MaxSkor || Skor2>MaxSkor){
			OyunBitti=true;
			mainSC.MenuGelsin(1);
		}
	}

	void ParmakDown(Vector3 ParmakYeri,int Pno){
		if(Pno==1){
			// A press on a ball already in flight is ignored, so it cannot be stopped mid-shot.
			if(TopGitti1)
				return;
				
			Ok1.SetActive(true);
			Top1.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
			Top1.GetComponent<Rigidbody2D>().angularVelocity=0;
			ilk.x=Top1.transform.position.x;
			ilk.y=Top1.transform.position.y;
			Ok1.transform.position=Top1.transform.position;
			Ok1.SetActive(true);
		}else{
			if(TopGitti2)
				return;
				
			Ok2.SetActive(true);
			Top2.GetComponent<Rigidbody2D>().velocity=Vector2.zero;
			Top2.GetComponent<Rigidbody2D>().angularVelocity=0;
			ilk2.x=Top2.transform.position.x;
			ilk2.y=Top2.transform.position.y;
			Ok2.transform.position=Top2.transform.position;
			Ok2.SetActive(true);
		}
	}
	
	void ParmakDrag(Vector3 ParmakYeri,int Pno){
		if(Pno==1){
			if(TopGitti1)
				return;

			Vector3 tmpV=Vector3.one;
			Vector3 tmpV2=ParmakYeri;
			tmpV2.z=1;
			tmpV.x=tmpV2.x-ilk.x;
			tmpV.y=tmpV2.y-ilk.y;
			// The same clamp as the other ball: beyond √3 units, the handle sits exactly 2 units
			// from ilk.
			if(tmpV.x*tmpV.x+tmpV.y*tmpV.y>3){
				float ang=Mathf.Atan2(tmpV.y,tmpV.x);
				tmpV2.x=2*Mathf.Cos(ang)+ilk.x;
				tmpV2.y=2*Mathf.Sin (ang)+ilk.y;
			}
			Eltop=tmpV2;
			Vector2 v=new Vector2(ilk.x-Eltop.x,ilk.y-Eltop.y);
			float mag=v.magnitude;
			if (mag<.5f)
				mag=.5f;
			if(mag>1.5f)
				mag=1.5f;
			Ok1.transform.localScale=new Vector3(mag,mag,mag);
			Vector3 tempV3=Eltop-ilk;
			float rad=(Mathf.Atan2(tempV3.y,tempV3.x)*Mathf.Rad2Deg)+90;
			Ok1.transform.rotation=Quaternion.Slerp(Ok1.transform.rotation,Quaternion.Euler(0f,0f,rad),1f);

		}else{

			if(TopGitti2)
				return;
			Vector3 tmpV=Vector3.zero;
			Vector3 tmpV2=ParmakYeri;
			tmpV2.z=1;
			tmpV.x=tmpV2.x-ilk2.x;
			tmpV.y=tmpV2.y-ilk2.y;
			if(tmpV.x*tmpV.x+tmpV.y*tmpV.y>3){
				float ang=Mathf.Atan2(tmpV.y,tmpV.x);
				tmpV2.x=2*Mathf.Cos(ang)+ilk2.x;
				tmpV2.y=2*Mathf.Sin (ang)+ilk2.y;
			}
			Eltop2=tmpV2;
			Vector2 v=new Vector2(ilk2.x-Eltop2.x,ilk2.y-Eltop2.y);
			float mag=v.magnitude;
			if (mag<.5f)
				mag=.5f;
			if(mag>1.5f)
				mag=1.5f;
			Ok2.transform.localScale=new Vector3(mag,mag,mag);
			Vector3 tempV3=Eltop2-ilk2;
			float rad=(Mathf.Atan2(tempV3.y,tempV3.x)*Mathf.Rad2Deg)+90;
			Ok2.transform.rotation=Quaternion.Slerp(Ok2.transform.rotation,Quaternion.Euler(0f,0f,rad),1f);
		}
	}
	/// <summary>
	/// Returns a ball to its fixed start spot at z 2, zeroes its ZiplaSay and velocity, and clears
	/// its flags; nothing else shown re-enables shooting.
	/// </summary>
	public void TopYerine(int topno){
		if(topno==1){
			Top1.transform.position=new Vector3(-7,-3.5f,2);
			Top1.GetComponent<PotaOlur>().ZiplaSay=0;
			Rigidbody2D rb=Top1.GetComponent<Rigidbody2D>();
			rb.velocity=Vector2.zero;
			rb.angularVelocity=0;
			
			TopGitti1=false;
			Atti1=false;
		}
		if(topno==2){
			Top2.transform.position=new Vector3(7,-3.5f,2);
			Top2.GetComponent<PotaOlur>().ZiplaSay=0;
			Rigidbody2D rb=Top2.GetComponent<Rigidbody2D>();
			rb.velocity=Vector2.zero;
			rb.angularVelocity=0;
			
			TopGitti2=false;
			Atti2=false;
		}
	}

	void ParmakUp(Vector2 SonVektor,int Pno){
		if(Pno==1){
			if(Atti1)
				return;

			Vector2 ilkV=new Vector2(ilk.x-SonVektor.x,ilk.y-SonVektor.y);
			// Normalizing makes the speed always AtmaCarpan; releasing 1 or 3 units left of the
			// ball both give (4.5, 0).
			ilkV.Normalize();
			Top1.GetComponent<Rigidbody2D>().isKinematic=false;
			Top1.GetComponent<Rigidbody2D>().velocity= ilkV * AtmaCarpan;
			TopGitti1=true;
			Ok1.SetActive(false);
			Atti1=true;

		}else{

			if(Atti2)
				return;

			Vector2 ilkV=new Vector2(ilk2.x-SonVektor.x,ilk2.y-SonVektor.y);
			ilkV.Normalize();
			Top2.GetComponent<Rigidbody2D>().isKinematic=false;
			Top2.GetComponent<Rigidbody2D>().velocity= ilkV * AtmaCarpan;
			TopGitti2=true;
			Ok2.SetActive(false);
			Atti2=true;
		}
	}

	// Update is called once per frame
	void Update () {
		if(OyunBitti)
			return;
		if(MenuANIM.MenuAcik)
			return;

		if(Input.touchCount==0){

			int No=0;
			Vector3 tmpVec ;
			Vector2 mp=Input.mousePosition;
			// With a mouse, the side of the screen in pixels at the press chooses the ball. One
			// Basladi flag serves both, so only one drag runs at a time.
			if(Basladi ? FareNo==1 : Input.mousePosition.x<ekranEn*.5f){
				No=1;
				tmpVec=Top1.transform.position;
			}else{
				No=2;
				tmpVec=Top2.transform.position;
			}
			
			Vector3 ParmakYeri=Camera.main.ScreenToWorldPoint(mp);

			Vector3 v2=tmpVec;
			
			ParmakYeri.z=v2.z=0;
			if(Input.GetMouseButtonDown(0)){
				// A drag starts only if the press is within 2 units of the chosen ball.
				float mesafe=Vector3.Distance(ParmakYeri,v2);
				if(mesafe<2.0f){
					Basladi=true;
					FareNo=No;
					ParmakDown(ParmakYeri,No);
				}
			}
			
			if(Basladi)
				ParmakDrag(ParmakYeri,No);

			if(Basladi && Input.GetMouseButtonUp(0)){
				SonYer=Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// No follows FareNo while dragging, so the same ball is released.
				ParmakUp(SonYer,No);
				Basladi=false;
			}
		}else{
		for(int i=0;i<Input.touchCount;i++){
			Vector3 ParmakYeri=Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);

			// z is set to 2 so the 3D distance check matches balls that TopYerine places at z 2.
			ParmakYeri.z=2;
			// Touches pick a ball by the sign of world x, not by screen half as with the mouse.
			if(ParmakYeri.x<0){
				if(Input.GetTouch(i).phase==TouchPhase.Began){
					float mesafe=Vector3.Distance(ParmakYeri,Top1.transform.position);
					if(mesafe<2.0f){
						// The return ends the whole Update, so later touches in this frame are
						// skipped.
						if(Basladi)//baska Parmakla Baslamıssa
							return;
						Basladi=true;
						ParmakDown(ParmakYeri,1);
					}
				}
				if(Basladi)
						ParmakDrag(ParmakYeri,1);

				if(Basladi){
					// A canceled touch also releases, so the ball is still shot.
					if(Input.GetTouch(i).phase==TouchPhase.Ended || Input.GetTouch(i).phase==TouchPhase.Canceled){
						ParmakUp(ParmakYeri,1);
						Basladi=false;
					}
				}
			}else{
				if(Input.GetTouch(i).phase==TouchPhase.Began){
					float mesafe=Vector3.Distance(ParmakYeri,Top2.transform.position);
					if(mesafe<2.0f){
						if(Basladi2)
							return;
						Basladi2=true;
						ParmakDown(ParmakYeri,2);
					}
				}
				if(Basladi2)
						ParmakDrag(ParmakYeri,2);

				if(Basladi2){
					if(Input.GetTouch(i).phase==TouchPhase.Ended || Input.GetTouch(i).phase==TouchPhase.Canceled){
						ParmakUp(ParmakYeri,2);
						Basladi2=false;
					}
				}
			}
		}
		}




	}
}
