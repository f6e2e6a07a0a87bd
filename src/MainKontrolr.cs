/*
 * Sets up a sports minigame scene. Awake picks 2D gravity from OyunTipi and instantiates four menu
 * prefabs under the main camera. Start caches an interstitial, shows a banner in Futbol after 0.1
 * s, applies the saved mute setting and builds colliders around the screen edges. Escape opens the
 * pause menu in scenes whose name contains "game", otherwise the exit menu plus an interstitial.
 * MenuGelsin and MenuGitsin share the static MenuANIM.MenuAcik flag, so MenuGelsin opens nothing
 * while a menu is marked open. In VoleyBall, trigger strips stop any Player-tagged body that
 * enters them.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class MainKontrolr : MonoBehaviour {

    public enum OyunTurleri { Bos,Futbol, Basket, HentBol, VoleyBall };

    public int SecimNo;
    /// <summary>
    /// Found by the "Respawn" tag in Start, only when the active scene is named "Main"; SecimOKtasi
    /// moves it.
    /// </summary>
    GameObject SecGo;    
    public GameObject[] MenuLER;
    public OyunTurleri OyunTipi = OyunTurleri.Futbol;
    /// <summary>
    /// Each menu's prefab scale, captured before any resizing, so KameraBuyuMenu always scales from
    /// the original and never compounds.
    /// </summary>
    Vector3[] menuilkBoy;

    void BannerGecBasla()
    {
        AdsCenter.instance.BannerGoster();
    }

    // Use this for initialization
    void Start () {                     
        AdsCenter.instance.InterCache();
        if (OyunTipi == OyunTurleri.Futbol)
        {
            Invoke("BannerGecBasla", 0.1f);
        }
        // A stored value of 2 mutes; any other value, including 0 when the key was never saved,
        // gives full volume.
        int sesVarmi = PlayerPrefs.GetInt("Sesvar");
        if (sesVarmi == 2) { AudioListener.volume = 0; } else { AudioListener.volume = 1f; }

        if (SceneManager.GetActiveScene().name == "Main")
        {
            SecGo = GameObject.FindGameObjectWithTag("Respawn");
            if (SecGo == null) { Debug.Log("Secim OK bulunamadı !"); }
        }

        KenarDuvarlar();        
    }

    void Update() {

        if (Input.GetKeyDown(KeyCode.Escape)) {

            // Contains is case-sensitive, so only scene names with lowercase "game" get the pause
            // menu.
            if (SceneManager.GetActiveScene().name.Contains("game")) {
                // Index 3 is menuPause and index 0 is menuExit, following the load order in
                // MenuleriYukle.
                MenuGelsin(3);
            } else {
                MenuGelsin(0);                
                AdsCenter.instance.InterGoster();
            }
        }
    }

    void Awake()
    {
        // Runs before Start, so gravity is set and the menus exist before Update can react to
        // Escape.
        switch (OyunTipi)
        {
            // Bos, Futbol and HentBol play top-down with no gravity, while Basket and VoleyBall
            // pull down at 9.81.
            case OyunTurleri.Bos: Physics2D.gravity = Vector3.zero; break;
            case OyunTurleri.Futbol: Physics2D.gravity = Vector3.zero; break;
            case OyunTurleri.Basket: Physics2D.gravity = new Vector2(0,-9.81f); break;
            case OyunTurleri.HentBol: Physics2D.gravity = Vector3.zero; break;
            case OyunTurleri.VoleyBall: Physics2D.gravity = new Vector2(0, -9.81f); break;
        }
        MenuleriYukle();
    }

    void KenarDuvarlar()
    {
        // enDisBosluk shortens the side walls, and iceriZemDis pushes each 1-unit-thick wall past
        // the screen edge.
        float enDisBosluk = 0.1f;
        float iceriZemDis = 0.8f;

        // These are the world corners of the view. For example, a view from -8 to 8 in x and -4.5
        // to 4.5 in y puts the left wall at x -8.8 with height 8.9, and the bottom wall at y -5.3
        // with width 18.
        Vector3 solAltP = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 5));
        Vector3 sagUstP = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 5));
        
        var cameraHeight = sagUstP.y - solAltP.y;
        var cameraWidth = sagUstP.x - solAltP.x;
        
        BoxCollider2D solDuvar = gameObject.AddComponent<BoxCollider2D>();
        // Offsets are in this GameObject's local space and are centred on 0, so the walls match
        // the view only when the object and the view sit at the origin.
        solDuvar.offset = new Vector2(solAltP.x - iceriZemDis, 0f);
        solDuvar.size = new Vector2(1f, cameraHeight - enDisBosluk);   
        
        BoxCollider2D sagDuvar = gameObject.AddComponent<BoxCollider2D>();
        sagDuvar.offset = new Vector2(sagUstP.x + iceriZemDis, 0f);
        sagDuvar.size = new Vector2(1f, cameraHeight - enDisBosluk);

        BoxCollider2D altDuvar = gameObject.AddComponent<BoxCollider2D>();
        altDuvar.offset = new Vector2(0f, solAltP.y - iceriZemDis);
        altDuvar.size = new Vector2(cameraWidth + 2f, 1f);        

        BoxCollider2D ustDuvar = gameObject.AddComponent<BoxCollider2D>();
        ustDuvar.offset = new Vector2(0f, sagUstP.y + iceriZemDis);
        ustDuvar.size = new Vector2(cameraWidth + 2f, 1f);
        
        if (OyunTipi == OyunTurleri.Basket)
        {
            // Basket makes the side walls 1.5 times the view height, raises them 2.5 units and
            // moves the roof to y 12.5, leaving room above the view.
            solDuvar.size = new Vector2(1f, cameraHeight * 1.5f);
            sagDuvar.size = new Vector2(1f, cameraHeight * 1.5f);
            ustDuvar.size = new Vector2(cameraWidth + 0.3f, 1f);
            altDuvar.size = new Vector2(cameraWidth, 1f);
            sagDuvar.offset = new Vector2(sagUstP.x + iceriZemDis, 2.5f);
            solDuvar.offset = new Vector2(solAltP.x - iceriZemDis, 2.5f);
            ustDuvar.offset = new Vector2(0f, 12.5f);                        
        }

        if (OyunTipi == OyunTurleri.VoleyBall)
        {            
            // VoleyBall uses fixed world numbers instead of the view: walls at x ±22.4, trigger
            // strips at ±21 just inside them, roof at y 20, floor twice the view width.
            altDuvar.size = new Vector2(cameraWidth * 2f, 1f);            

            solDuvar.offset = new Vector2(-22.4f, 6.2f);
            solDuvar.size = new Vector2(1f, 26f);
            sagDuvar.offset = new Vector2(22.4f, 6.2f);
            sagDuvar.size = new Vector2(1f, 26f);

            BoxCollider2D ortaBox = gameObject.AddComponent<BoxCollider2D>();
            ortaBox.offset = new Vector2(21f, 6.2f);
            ortaBox.size = new Vector2(1f, 26f);
            // This is a trigger, so it does not block; OnTriggerEnter2D stops Player bodies inside
            // it.
            ortaBox.isTrigger = true;            
           
            BoxCollider2D ortaBox1 = gameObject.AddComponent<BoxCollider2D>();
            ortaBox1.offset = new Vector2(-21f, 6.2f);
            ortaBox1.size = new Vector2(1f, 26f);
            ortaBox1.isTrigger = true;
                        
            ustDuvar.size = new Vector2(cameraWidth * 2f, 1f);
            ustDuvar.offset = new Vector2(0f, 20f);
        }

    }

    void OnTriggerEnter2D(Collider2D ne) {

        if (OyunTipi != OyunTurleri.VoleyBall) { return; }

        if (ne.tag == "Player") {
            Rigidbody2D R2D = ne.GetComponent<Rigidbody2D>();
            if (R2D) {
                R2D.velocity = Vector2.zero;
                R2D.angularVelocity = 0;
            }
        }
    }

    /// <summary>
    /// no must be 1 to 4, and any other value moves SecGo to the origin. SecGo is set only when
    /// Start ran in the "Main" scene.
    /// </summary>
    public void SecimOKtasi(int no) {
        Vector3 VektorP = Vector3.zero;
        if (no == 1) { VektorP = new Vector3(-2.74f, 1.77f, 0f); }
        if (no == 2) { VektorP = new Vector3(3.04f, 1.67f, 0f); }
        if (no == 3) { VektorP = new Vector3(3.02f, -2.38f, 0f); }
        if (no == 4) { VektorP = new Vector3(-2.74f, -2.38f, 0f); }      
        
        SecGo.transform.position = VektorP;
    }


    void MenuleriYukle() {
        MenuANIM.MenuAcik = false;
        MenuLER = new GameObject[4];        
        // This load order fixes the indices that MenuGelsin and MenuGitsin receive.
        MenuLER[0] = Instantiate(Resources.Load("Menuler/menuExit", typeof(GameObject))) as GameObject;
        MenuLER[1] = Instantiate(Resources.Load("Menuler/menuWin", typeof(GameObject))) as GameObject;
        MenuLER[2] = Instantiate(Resources.Load("Menuler/menuPlayer", typeof(GameObject))) as GameObject;
        MenuLER[3] = Instantiate(Resources.Load("Menuler/menuPause", typeof(GameObject))) as GameObject;        
        Vector3 menuPos = Camera.main.transform.position;
        // Menus take the camera's x and y with z set to 1. They are then parented to the camera so
        // they follow it.
        menuPos.z = 1f;
        menuilkBoy = new Vector3[MenuLER.Length];
        for (int s = 0; s < MenuLER.Length; s++) {
            MenuLER[s].transform.parent = Camera.main.transform;
            MenuLER[s].transform.position = menuPos;
            // Removing Instantiate's "(Clone)" suffix keeps the instance names equal to the prefab
            // names.
            MenuLER[s].name = MenuLER[s].name.Replace("(Clone)", string.Empty);
            MenuLER[s].SetActive(false);
            menuilkBoy[s] = MenuLER[s].transform.localScale;
        }
        // The prefabs are sized for orthographicSize 4. A size of 6 gives a ratio of 1.5, so each
        // menu becomes 1.5 times its original scale.
        if (Camera.main.orthographicSize != 4) { KameraBuyuMenu(); }
    }

    public void KameraBuyuMenu()
    {
        float boyOrani = Camera.main.orthographicSize / 4f;
        for (int s = 0; s < MenuLER.Length; s++)
        {
            MenuLER[s].transform.localScale = menuilkBoy[s] * boyOrani;
        }
    }

    public void MenuGelsin(int gelen) {
        if (MenuANIM.MenuAcik) { return; }
        MenuLER[gelen].GetComponent<MenuANIM>().AnimGetir();
        MenuANIM.MenuAcik = true;
    }
    /// <summary>
    /// Clears the shared flag before animating, so a new menu can open whichever index was closed.
    /// </summary>
    public void MenuGitsin(int giden) {
        MenuANIM.MenuAcik = false;
        MenuLER[giden].GetComponent<MenuANIM>().AnimGotur();
        
    }







}
