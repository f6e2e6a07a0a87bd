/*
 * Makes a sprite with a 2D collider work as a mouse or touch button: pressing enlarges and tints
 * it, and sliding off or releasing restores it. A release inside the collider runs DokunmaBitti,
 * which picks an action from the object's name, such as loading a game scene, opening menus
 * through the tagged MainKontrolr, toggling sound saved in PlayerPrefs, showing or hiding ads, or
 * quitting. Start must run first to capture the scale, the tint and the child references.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonAll : MonoBehaviour
{
    Vector3 wp3;
    Vector2 wp2;
    SpriteRenderer Sr;
    MainKontrolr GameCentSc;

    GameObject SesiptalGo;

    /// <summary>
    /// -1 means no finger is tracked; otherwise it holds the fingerId of the touch that pressed
    /// this button.
    /// </summary>
    public int DokunmaID = -1;
    public Color LambaParla = Color.yellow;
    Color Kir = Color.red;

    /// <summary>
    /// Unpressed scale, captured in Start; Buyut and Kucult always scale relative to it, so
    /// repeated presses don't compound.
    /// </summary>
    Vector3 OrjinalV3 = Vector3.one;

    private bool MousBasili = false;


    void Start()
    {

        GameObject tempgo = GameObject.FindGameObjectWithTag("GameController");

        if (tempgo)
        {
            GameCentSc = tempgo.GetComponent<MainKontrolr>();
        }

        // Sound buttons show their "iptal" child as the muted marker when the saved Sesvar value
        // is 2.
        if (name.Contains("Sound"))
        {
            foreach (Transform cocuk in transform)
            {
                if (cocuk.name == "iptal")
                {
                    SesiptalGo = cocuk.gameObject;
                }
            }

            int temp = PlayerPrefs.GetInt("Sesvar");

            if (temp == 2)
            {
                SesiptalGo.SetActive(true);
            }
            else
            {
                SesiptalGo.SetActive(false);
            }
        }

        // Names containing lowercase "main" use the public LambaParla as the pressed tint; all
        // others use light grey.
        if (name.Contains("main"))
        {
            Kir = LambaParla;

        }
        else
        {
            Kir = new Color(0.7f, 0.7f, 0.7f, 1f);
        }

        if (transform.childCount > 0)
        {
            GameObject tempto = null;
            // Walks children from last to first, so when several names contain "ball" the earliest
            // one ends up in Sr.
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                tempto = transform.GetChild(i).gameObject;
                if (tempto.name.Contains("ball"))
                {
                    Sr = tempto.gameObject.GetComponent<SpriteRenderer>();
                }
            }
        }

        DokunmaID = -1;

        OrjinalV3 = transform.localScale;
    }


    void Update()
    {
        // Menu-screen buttons ignore input while MenuANIM reports the menu as open.
        if (name.Contains("MAIN"))
        {
            if (MenuANIM.MenuAcik)
            {
                return;
            }
        }

        if (gameObject.GetComponent<Collider2D>() != null)
        {

            // With no touches the mouse drives the button; the touch loop below runs only when at
            // least one finger is down.
            if (Input.touchCount < 1)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (Input.GetMouseButtonDown(0))
                {
                    if (GetComponent<Collider2D>().OverlapPoint(touchPos))
                    {
                        MousBasili = true;
                        Basladi();
                    }
                }

                // While held, sliding the pointer off the collider shrinks the button each frame;
                // MousBasili stays true, and sliding back does not re-enlarge it because Basladi
                // runs only on a press.
                if (MousBasili)
                {
                    if (!GetComponent<Collider2D>().OverlapPoint(touchPos))
                    {
                        UzakSurtundu();

                    }
                }

                // A release outside the collider fires nothing and leaves MousBasili set.
                if (Input.GetMouseButtonUp(0))
                {
                    if (GetComponent<Collider2D>().OverlapPoint(touchPos))
                    {
                        MousBasili = false;
                        DokunmaBitti();
                    }
                }

                return;
            }


            for (int i = 0; i < Input.touchCount; i++)
            {
                wp3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
                wp2 = new Vector2(wp3.x, wp3.y);

                if (gameObject.GetComponent<Collider2D>().OverlapPoint(wp2))
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        DokunmaID = Input.GetTouch(i).fingerId;
                        Basladi();

                    }
                    // A finger resting still on the button also takes ownership, so one that slid
                    // on and stopped highlights it.
                    if (Input.GetTouch(i).phase == TouchPhase.Stationary)
                    {
                        DokunmaID = Input.GetTouch(i).fingerId;
                        Surtundu();

                    }
                }
                else
                {
                    // A tracked finger that moves off loses ownership; because DokunmaID is
                    // cleared here first, a finger that ends outside the collider never reaches
                    // DokunmaBitti below.
                    if (Input.GetTouch(i).phase != TouchPhase.Began)
                    {
                        if (Input.GetTouch(i).fingerId == DokunmaID)
                        {
                            UzakSurtundu();
                            DokunmaID = -1;
                        }
                    }
                }

                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (Input.GetTouch(i).fingerId == DokunmaID)
                    {
                        DokunmaBitti();
                        DokunmaID = -1;
                    }
                }
            }
        }
    }

    void Buyut()
    {

        // Enlarges to 105% of the original size, e.g. scale 2 becomes 2.1, and tints the ball
        // sprite if one was found.
        gameObject.transform.localScale = OrjinalV3 * 1.05f;
        if (Sr)
        {
            Sr.color = Kir;
        }
    }

    void Kucult()
    {
        gameObject.transform.localScale = OrjinalV3;
        if (Sr)
        {
            Sr.color = Color.white;
        }
    }

    public void Basladi()
    {
     
        Buyut();
    }

    public void Surtundu()
    {
      
        Buyut();
    }

    public void UzakSurtundu()
    {
      
        Kucult();
    }

    public void DokunmaBitti()
    {     
 
        Kucult();

        if (name == "MAINPlay")
        {
            // SecimNo 0 means no game is chosen yet, so Play does nothing until a numbered button
            // sets it.
            if (GameCentSc.SecimNo != 0)
            {
                AdsCenter.instance.BannerGizle();
                // Time.timeScale persists across scene loads, so it is reset to 1 before leaving.
                Time.timeScale = 1;
                SceneManager.LoadScene("game_" + GameCentSc.SecimNo);
            }
        }

        if (name == "MAINExxit")
        {
            Time.timeScale = 1;
            GameCentSc.MenuGelsin(0);

            AdsCenter.instance.InterGoster();
        }



        if (name == "MAINSound")
        {
            bool ActifMi = false;

            int temp = PlayerPrefs.GetInt("Sesvar");

            // Only a stored 2 counts as sound off, so with no saved value the first press turns
            // sound off and saves 2.
            if (temp != 2)
            {
                ActifMi = true;
            }

            if (ActifMi)
            {
                AudioListener.volume = 0;
                PlayerPrefs.SetInt("Sesvar", 2);
                PlayerPrefs.Save();
                SesiptalGo.SetActive(true);
            }
            else
            {
                AudioListener.volume = 1;
                PlayerPrefs.SetInt("Sesvar", 1);
                PlayerPrefs.Save();
                SesiptalGo.SetActive(false);
            }
        }





        if (name == "ExitYes")
        {
            AdsCenter.instance.BannerYoket();
            Time.timeScale = 1;
            Application.Quit();
        }

        if (name == "ExitStay")
        {
            Time.timeScale = 1;
            GameCentSc.MenuGitsin(0);
        }

        if (name == "goMain")
        {
            Time.timeScale = 1;

            AdsCenter.instance.BannerGoster();
            SceneManager.LoadScene("Main");
        }

        if (name == "PauseContinue")
        {
            Time.timeScale = 1;
            GameCentSc.MenuGitsin(3);
        }


        if (name == "RePlay")
        {
            Time.timeScale = 1;
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        if (name.Contains("MAINbuton"))
        {
            // For a name like "MAINbuton3" this leaves "3"; the suffix must parse as an integer.
            string harfsiz = name.Replace("MAINbuton", string.Empty);
            int temp = int.Parse(harfsiz);

            GameCentSc.SecimOKtasi(temp);

            // A first tap on a numbered button only selects it; a second tap on the already
            // selected one loads its scene, e.g. "game_3".
            if (GameCentSc.SecimNo != temp)
            {               

                Time.timeScale = 1;
                GameCentSc.SecimNo = temp;

            }
            else if (GameCentSc.SecimNo == temp)
            {                

                AdsCenter.instance.BannerGizle();
                Time.timeScale = 1;
                SceneManager.LoadScene("game_" + temp);
            }
        }
    }
}
