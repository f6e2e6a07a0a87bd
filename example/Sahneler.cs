/*
 * Builds the five scenes in code. Kaydet registers one builder per scene name, and Host.LoadScene
 * runs that builder with Awake held back until it returns, so every field set here is in place
 * before any script wakes. Each builder first calls Ortak for the camera, the GameController and
 * the score text. It then adds its own objects through stacked helpers: Yap places an object at z
 * 0, Resimli adds a sprite named after it, Kutulu adds a box collider, and Top makes a kinematic
 * ball tagged Player.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The five scenes, as Unity would load them from the editor: the objects, names, tags and
/// components the scripts look up, where their coordinates put them, with the values a level
/// designer sets there. Art and sound are missing, so sprites and clips are blank and only named.
/// </summary>
public static class Sahneler
{
    /// <summary>
    /// Each name becomes a blank AudioClip in KamerSes.Sesler at the same index, so reordering this
    /// list changes which clip an index plays.
    /// </summary>
    static readonly string[] SesAdlari = { "FreeKick", "Gol", "Hakem", "Piyon", "Pota", "PotaArka", "BasketYere1",
        "BasketYere2", "HandAt", "HandTut", "HandAyak", "VolHakem", "VolTut", "VolVur", "VolWin", "HakemKisa",
        "HandGol", "HandAyak2", "HandAyak3" };

    public static void Kaydet()
    {
        // These names must match the ones passed to LoadScene; a name that is not registered only
        // prints a line and builds nothing.
        Host.RegisterScene("Main", Ana);
        Host.RegisterScene("game_1", Futbol);
        Host.RegisterScene("game_2", Basket);
        Host.RegisterScene("game_3", Hentbol);
        Host.RegisterScene("game_4", Plaj);
    }

    static GameObject Yap(string ad, float x, float y, params Type[] parcalar)
    {
        GameObject g = new GameObject(ad, parcalar);
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static GameObject Resimli(string ad, float x, float y, params Type[] parcalar)
    {
        GameObject g = Yap(ad, x, y, parcalar);
        g.AddComponent<SpriteRenderer>().sprite = new Sprite(ad);
        return g;
    }

    static GameObject Kutulu(string ad, float x, float y, float en, float boy, bool tetik, params Type[] parcalar)
    {
        GameObject g = Resimli(ad, x, y, parcalar);
        BoxCollider2D kutu = g.AddComponent<BoxCollider2D>();
        kutu.size = new Vector2(en, boy);
        kutu.isTrigger = tetik;
        return g;
    }

    static GameObject Top(string ad, float x, float y, float yaricap, float surtunme)
    {
        GameObject top = Resimli(ad, x, y, typeof(Rigidbody2D), typeof(CircleCollider2D));
        top.tag = "Player";
        Rigidbody2D rb = top.GetComponent<Rigidbody2D>();
        // The ball is kinematic, so forces leave it alone until a script changes this. Its drag
        // comes from surtunme: 1 for the football, 0.2 for the handball and 0 for the basket and
        // beach balls.
        rb.isKinematic = true;
        rb.drag = surtunme;
        top.GetComponent<CircleCollider2D>().radius = yaricap;
        return top;
    }

    static void Ortak(float kameraBoyu, MainKontrolr.OyunTurleri oyunTipi, float skorY)
    {
        GameObject kamera = Yap("Main Camera", 0, 0, typeof(Camera), typeof(KamerSes), typeof(AudioSource));
        kamera.tag = "MainCamera";
        kamera.transform.position = new Vector3(0, 0, -10);
        // This is half the view height in world units. On the 1280x720 screen, size 5 shows y from
        // -5 to 5 and x from about -8.9 to 8.9 (5 × 16/9), so the goals at x ±8.5 stay just inside
        // the view.
        kamera.GetComponent<Camera>().orthographicSize = kameraBoyu;
        kamera.GetComponent<KamerSes>().Sesler = SesAdlari.Select(a => new AudioClip(a)).ToArray();

        GameObject kontrol = new GameObject("GameController", typeof(MainKontrolr));
        kontrol.tag = "GameController";
        kontrol.GetComponent<MainKontrolr>().OyunTipi = oyunTipi;

        // Only the menu scene passes 0, so it is the one scene with no score text.
        if (skorY == 0) { return; }
        GameObject skor = new GameObject("ScoreFont", typeof(FontSprites));
        skor.tag = "FontSprite";
        skor.transform.position = new Vector3(0, skorY, 0);
        FontSprites fs = skor.GetComponent<FontSprites>();
        // Harfler[i] gets a blank sprite named after Karakterler[i], so FontSprites can pick a
        // glyph by index and Oyun.Goster can read the text back from the sprite names.
        fs.Harfler = fs.Karakterler.Select(c => new Sprite(c.ToString())).ToArray();
    }

    public static void Ana()
    {
        Ortak(4, MainKontrolr.OyunTurleri.Futbol, 0);
        new GameObject("AdsCenter", typeof(AdsCenter));

        float[,] yerler = { { -2.74f, 1.77f }, { 3.04f, 1.67f }, { 3.02f, -2.38f }, { -2.74f, -2.38f } };
        for (int i = 0; i < 4; i++)
        {
            GameObject buton = Kutulu("MAINbuton" + (i + 1), yerler[i, 0], yerler[i, 1], 2.5f, 2.5f, true, typeof(ButtonAll));
            Resimli("ball", yerler[i, 0], yerler[i, 1]).transform.parent = buton.transform;
        }
        Kutulu("MAINPlay", 0, -0.3f, 2, 1.2f, true, typeof(ButtonAll));
        GameObject ses = Kutulu("MAINSound", -6, 3.2f, 1, 1, true, typeof(ButtonAll));
        Resimli("iptal", -6, 3.2f).transform.parent = ses.transform;
        Kutulu("MAINExxit", 6, 3.2f, 1, 1, true, typeof(ButtonAll));

        Resimli("Secim", 0, 0).tag = "Respawn";
        Resimli("Bulut", 2, 3.3f, typeof(BulutMove));
        Yap("Parcacik", 0, -3.5f, typeof(ParticleSystem), typeof(Renderer), typeof(ParticleLayer))
            .GetComponent<ParticleLayer>().LayerOrder = 5;
    }

    static void Futbol()
    {
        Ortak(5, MainKontrolr.OyunTurleri.Futbol, 4.4f);
        Yap("FutbolKontroler", 0, 0, typeof(G1Kontroler));
        Top("Top", -5, 0, 0.35f, 1);
        Resimli("Eltop", -5, 0).tag = "Finish";
        Yap("PiyonMoveGo", 0, 0, typeof(PiyonMove));
        for (int i = 1; i <= 3; i++)
        {
            // Three pieces stand in a column at x 3: Piyon1 at y -1, Piyon2 at -2 and Piyon3 at
            // -3. Each is a circle of radius 0.45 with no Rigidbody2D.
            Resimli("Piyon" + i, 3, -i, typeof(CircleCollider2D)).GetComponent<CircleCollider2D>().radius = 0.45f;
        }
        Kutulu("DizTamam", 7.85f, 0, 1.2f, 1.2f, true, typeof(FutbolButonTek));
        Kutulu("PlayTamam", -7.64f, 0, 1.2f, 1.2f, true, typeof(FutPlayOK));

        GameObject noktalar = Yap("NoktaLar", 7.7f, 0, typeof(NoktaliCizgi));
        noktalar.GetComponent<NoktaliCizgi>().Noktalar.AddRange(new[] { new Vector2(3.95f, -4.5f), new Vector2(3.95f, 4.5f) });
        Resimli("nokta", 3.95f, -4.5f).transform.parent = noktalar.transform;

        Kutulu("Kale1", 8.5f, 2.5f, 1, 3, true, typeof(Kale));
        Kutulu("Kale2", -8.5f, 2.5f, 1, 3, true, typeof(Kale));
    }

    static void Basket()
    {
        Ortak(5, MainKontrolr.OyunTurleri.Basket, 4.4f);
        Yap("BasketKontroler", 0, 0, typeof(G2Kontroler)).GetComponent<G2Kontroler>().AtmaCarpan = 13.5f;
        for (int s = 1; s <= 2; s++)
        {
            // For s 1 this puts the ball at (-7, -3.5), the hoop at (-3.5, 1), the backboard at
            // (-4.375, 1.8) and the floor trigger across x -9 to 0; s 2 mirrors all of them.
            float x = s == 1 ? -3.5f : 3.5f;
            // The balls stand at z 2, where TopYerine puts them back.
            GameObject top = Top("Top" + s, x * 2, -3.5f, 0.4f, 0);
            top.transform.position = new Vector3(x * 2, -3.5f, 2);
            top.AddComponent<PotaOlur>();
            Kutulu("Pota" + s, x, 1, 1.2f, 0.3f, true, typeof(Pota));
            // Each floor trigger spans its half of the floor, so a ball that comes down anywhere, its own
            // corner too, is sent back. The trigger reaches the ball's place there and keeps it still.
            Kutulu("PotaDibi" + s, x < 0 ? -4.5f : 4.5f, -4.5f, 9, 1.6f, true, typeof(PotaDibi));
            Kutulu("Pano" + s, x * 1.25f, 1.8f, 0.2f, 1.6f, true, typeof(PotaSes));
        }
    }

    static void Hentbol()
    {
        Ortak(5, MainKontrolr.OyunTurleri.HentBol, 4.4f);
        Yap("HentbolKontroler", 0, 0, typeof(G3Kontrol));
        Top("Top", -7, 0, 0.35f, 0.2f);
        // A solid box, not a trigger, tagged Hand, with no script of its own.
        Kutulu("Hand", 7, 0, 0.8f, 1.6f, false).tag = "Hand";
        Kutulu("PlayTamam", -8.42f, 0, 1.2f, 1.2f, true, typeof(handPlayOK));
        Kutulu("KaleHand1", 8.6f, 0, 1, 4, true, typeof(KaleHand));
        Kutulu("KaleHand2", -8.6f, 0, 1, 4, true, typeof(KaleHand));
    }

    static void Plaj()
    {
        Ortak(6, MainKontrolr.OyunTurleri.VoleyBall, 5.2f);
        Yap("PlajKontroler", 0, 0, typeof(G4Kontrol));
        Top("Top", 8.8f, -3, 0.35f, 0);
        Kutulu("Hand", -5, 1, 0.8f, 1.6f, false).tag = "Hand";
        Kutulu("PlayTamam", 9, 5, 1.2f, 1.2f, true, typeof(VolPlayOK));
        // Empty markers at the two ends, x ±8.8 and y -3; the ball starts on sagY's spot.
        Yap("solY", -8.8f, -3);
        Yap("sagY", 8.8f, -3);
        // The two floor triggers are 21 wide and centred at ±10.5, so they meet at x 0 and
        // together cover -21 to 21. Their top edge is at -5.55 + 0.75 = -4.8, above the size-6
        // view's bottom at -6.
        Kutulu("SolZemin", -10.5f, -5.55f, 21, 1.5f, true, typeof(VolZemin));
        Kutulu("SagZemin", 10.5f, -5.55f, 21, 1.5f, true, typeof(VolZemin));
        // The net is a solid box at x 0, reaching from y -6.3 to -0.3.
        Kutulu("File", 0, -3.3f, 0.3f, 6, false);
    }
}
