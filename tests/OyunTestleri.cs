using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>A round of each game played as two players would, with seed 1: the first thrower is player 1.</summary>
public class OyunTestleri : OyunTesti
{
    const string FutbolDuvari = "drag 5.3 -2.98 4 -1", FutbolDuvari2 = "drag 5.3 -4.86 4.5 -2.5";

    void Ac(string buton) => Oyna("click " + buton, "click " + buton, "wait 0.5");

    string TopaTikla() => Oyna(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", Yer("Top").x, Yer("Top").y));

    [Fact]
    public void FutbolTuru()
    {
        Ac("-2.74 1.77");
        Assert.Contains("menu menuPlayer", Ekran());

        // The kicker waits until the defending side has placed its pieces, in its own strip.
        Oyna("wait 2", FutbolSutu);
        Assert.Equal(new Vector2(-5, 0), Yer("Top"));
        Oyna(FutbolDuvari);
        Assert.Null(Nesne("DizTamam"));
        // A piece dragged out of the strip stops at its edge and is let go where the mouse lifts.
        Oyna("drag 3.64 -3.84 7 -3.84", FutbolDuvari2);
        Assert.InRange(Yer("Piyon1").x, 5f, 5.34f);
        Assert.Contains("Piyon3 (4.50, -2.50)", Ekran());

        // A finger whose id is not its touch index takes the piece under it from the frame it lands.
        foreach (var (y, faz) in new[] { (-1f, TouchPhase.Began), (-1.5f, TouchPhase.Moved), (-1.5f, TouchPhase.Ended) })
        {
            Host.AddTouch(1, Camera.main.WorldToScreenPoint(new Vector3(4, y)), faz);
            Host.Frame();
        }
        Assert.Contains("Piyon2 (4.00, -1.50)", Ekran());
        Assert.Contains("Sound: Hakem", Oyna("click 7.85 0"));
        Assert.Null(Nesne("NoktaLar"));

        // The arrow shows the aim while the ball is held.
        Host.SetMouse(Camera.main.WorldToScreenPoint(new Vector3(-5, 0)), true);
        Host.Frame();
        Assert.Equal(new Vector2(-5, 0), Yer("yonok(Clone)"));

        string cikti = Oyna(FutbolSutu, "wait 2.5", "show");
        Assert.Contains("Sound: FreeKick", cikti);
        Assert.Contains("Sound: Gol", cikti);
        Assert.Contains("ScoreFont \"0 - 1\"", cikti);
        Assert.Null(Nesne("yonok(Clone)"));

        Oyna("click -7.64 0", "wait 0.1");
        Assert.Equal(new Vector2(5, 0), Yer("Top"));
        Assert.Equal(new Vector2(-5.3f, -2.98f), Yer("Piyon2"));
        Assert.Contains("menu menuPlayer", Ekran());
    }

    [Fact]
    public void BasketTuru()
    {
        Ac("3.04 1.67");
        string cikti = Oyna(BasketAtisi, "wait 3", "show");
        Assert.Contains("ScoreFont \"2 - 0\"", cikti);
        Assert.Equal(-7, Yer("Top1").x);

        // The right player throws with a finger, mirrored.
        Assert.Contains("ScoreFont \"2 - 2\"", Oyna("swipe 7 -3.5 7.513 -4.91", "wait 3", "show"));
        Assert.Equal(7, Yer("Top2").x);

        // A ball thrown into the floor of its own corner is sent back there and can be thrown again.
        Oyna("drag -7 -3.5 -7 -2.5", "wait 3");
        Assert.Equal(new Vector2(-7, -3.5f), Yer("Top1"));
        Oyna(BasketAtisi, "wait 0.3");
        Assert.NotEqual(new Vector2(-7, -3.5f), Yer("Top1"));
    }

    [Fact]
    public void HentbolTuru()
    {
        Ac("3.02 -2.38");
        string cikti = Oyna(HentbolAtisi, "wait 2", "show");
        Assert.Contains("ScoreFont \"0 - 1\"", cikti);
        Assert.Single(cikti.Split('\n'), l => l == "Sound: HandGol");

        Oyna("tap -8.42 0", "wait 0.1");
        Assert.Equal(new Vector2(7, 0), Yer("Top"));
        Assert.Equal(new Vector2(-7, 0), Yer("Hand"));

        // The blocker's hand goes where it presses and stops the ball it reaches.
        Oyna("drag 7 0 8.5 0", "wait 0.8");
        Assert.Contains("Sound: HandTut", TopaTikla());
        Assert.Equal(Vector2.zero, Parca<Rigidbody2D>("Top").velocity);
        Assert.InRange(Vector3.Distance(Yer("Hand"), Yer("Top")), 0f, 1f);
        Assert.Contains("ScoreFont \"0 - 1\"", Oyna("wait 1", "show"));
    }

    [Fact]
    public void PlajTuru()
    {
        Ac("-2.74 -2.38");
        string cikti = Oyna(PlajServisi, "wait 2.5", "show");
        Assert.Contains("Sound: VolWin", cikti);
        Assert.Contains("ScoreFont \"0 - 1\"", cikti);

        Oyna("click 9 5", "wait 0.1");
        Assert.Equal(-8.8f, Yer("Top").x);
        Assert.Equal(new Vector2(5, 1), Yer("Hand"));

        // In its own ground the ball bounces back up, and no one scores.
        Oyna("wait 1.1");
        Assert.True(Yer("Top").y > -3);

        // The blocker on the right stops a near ball.
        Oyna("drag -8.8 -3 -10 -4.2", "wait 1.2");
        Assert.Contains("Sound: VolTut", TopaTikla());
        Assert.Contains("ScoreFont \"0 - 1\"", Ekran());
    }

    [Theory]
    [InlineData("-2.74 1.77", "FutbolKontroler", 45, "0 - 46", "1.875 -1.25", new[] { "wait 2", FutbolDuvari, FutbolDuvari2, "click 7.85 0", FutbolSutu, "wait 2.5" })]
    [InlineData("3.04 1.67", "BasketKontroler", 130, "132 - 0", "1.875 -1.25", new[] { BasketAtisi, "wait 3" })]
    [InlineData("3.02 -2.38", "HentbolKontroler", 64, "0 - 65", "1.875 -1.25", new[] { HentbolAtisi, "wait 2" })]
    [InlineData("-2.74 -2.38", "PlajKontroler", 25, "0 - 26", "2.25 -1.5", new[] { PlajServisi, "wait 2.5" })]
    public void MacBitinceSkorSariVeKazanmaMenusuAcik(string buton, string kontrol, int skor, string son, string tekrar, string[] oyun)
    {
        Ac(buton);
        MonoBehaviour k = Nesne(kontrol).GetComponent<MonoBehaviour>();
        k.GetType().GetField("Skor1").SetValue(k, skor);

        string cikti = Oyna(oyun);
        cikti += Ekran();
        Assert.Contains($"ScoreFont \"{son}\" yellow", cikti);
        Assert.Contains("menu menuWin", cikti);

        // RePlay on the win menu starts the match again.
        Assert.Contains("ScoreFont \"0 - 0\"", Oyna("wait 0.5", "click " + tekrar, "wait 0.1", "show"));
    }
}
