using System.Linq;
using UnityEngine;
using Xunit;

public class AnaMenuTestleri : OyunTesti
{
    [Fact]
    public void OyunSecilirVePlayIleAcilir()
    {
        Assert.Contains("scene Main", Oyna("click 0 -0.3", "show"));

        // With colour cycling on, the menu's particles take a new colour.
        Parca<ParticleLayer>("Parcacik").RenkgaRenk = true;
        Oyna("wait 0.1");
        Assert.NotEqual(Color.white, Parca<ParticleSystem>("Parcacik").startColor);

        Oyna("click 3.04 1.67");
        Assert.Equal(new Vector2(3.04f, 1.67f), Yer("Secim"));
        Assert.Contains("scene Main", Ekran());

        Assert.Contains("scene game_2", Oyna("click 0 -0.3", "show"));
    }

    [Fact]
    public void AyniOyunaIkinciDokunusOnuAcar()
    {
        Oyna("tap -2.74 -2.38");
        Assert.Equal(new Vector2(-2.74f, -2.38f), Yer("Secim"));
        Assert.Contains("scene Main", Ekran());

        Assert.Contains("scene game_4", Oyna("tap -2.74 -2.38", "show"));
    }

    [Fact]
    public void SesAyariSaklanirVeSesleriKeser()
    {
        // With no stored setting sound is on, and the first press turns it off.
        Oyna("wait 0.1", "click -6 3.2");
        Assert.Equal(0f, AudioListener.volume);
        Assert.NotNull(Nesne("iptal"));

        Oyna("click -6 3.2");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Null(Nesne("iptal"));
        Oyna("click -6 3.2");

        // A restart reads the stored setting again.
        Oyun.Baslat(Klasor, 1);
        Oyna("wait 0.1");
        Assert.Equal(0f, AudioListener.volume);
        Assert.NotNull(Nesne("iptal"));

        string oyun = Oyna("click 3.02 -2.38", "click 3.02 -2.38", "wait 0.5", HentbolAtisi, "wait 1.5");
        Assert.Contains("ScoreFont \"0 - 1\"", Ekran());
        Assert.DoesNotContain("Sound:", oyun);
    }

    [Fact]
    public void CikisMenusuAcilirKapanirVeCikar()
    {
        string cikti = Oyna("escape", "wait 0.5", "show");
        Assert.Contains("menu menuExit", cikti);
        Assert.Contains("Ads: interstitial shown", cikti);

        Assert.Contains("menu none", Oyna("click 1.5 -1", "wait 0.5", "show"));

        // A finger that slides off a button before it lifts doesn't press it; a second finger
        // resting elsewhere doesn't cancel the first one's press.
        Assert.Contains("menu none", Oyna("swipe 6 3.2 6 0", "wait 0.5", "show"));
        Vector2 cikis = Camera.main.WorldToScreenPoint(new Vector3(6, 3.2f));
        Host.AddTouch(0, cikis, TouchPhase.Began);
        Host.Frame();
        Host.AddTouch(0, cikis, TouchPhase.Stationary);
        Host.AddTouch(1, Vector2.zero, TouchPhase.Stationary);
        Host.Frame();
        Host.AddTouch(0, cikis, TouchPhase.Ended);
        Host.Frame();
        Assert.Contains("menu menuExit", Oyna("wait 0.5", "show"));
        Oyna("click 1.5 -1", "wait 0.5");
        Assert.Contains("menu menuExit", Oyna("click 6 3.2", "wait 0.5", "show"));

        // The menu holds the main buttons still.
        Oyna("click -2.74 1.77");
        Assert.Equal(new Vector2(0, 0), Yer("Secim"));

        Assert.Contains("Ads: banner destroyed", Oyna("click -1.5 -1"));
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void ReklamlarSahnelerBoyuncaYasar()
    {
        string cikti = Oyna("wait 0.2");
        Assert.Contains("Ads: initialised", Cikti.ToString());
        Assert.Contains("Ads: banner loaded", Cikti.ToString());
        Assert.Contains("Ads: interstitial loaded", Cikti.ToString());
        Assert.Contains("Ads: banner shown", cikti);

        Assert.Contains("Ads: banner hidden", Oyna("click 3.02 -2.38", "click 3.02 -2.38", "wait 0.2"));
        cikti = Oyna("escape", "wait 0.5", "click -1.875 -1.25", "wait 0.2");
        Assert.Contains("ADS game Object zaten var", cikti);
        Assert.Contains("Ads: banner shown", cikti);
        Assert.Single(Host.Active(), g => g.GetComponent<AdsCenter>() != null);

        // An interstitial that was shown is loaded again when the next scene starts.
        Oyna("escape", "wait 0.5", "click 1.5 -1");
        cikti = Oyna("click 0 -0.3", "click -2.74 1.77", "click 0 -0.3", "wait 0.1");
        Assert.Contains("Ads: interstitial destroyed", cikti);
        Assert.Contains("Ads: interstitial loaded", cikti);
    }

    [Fact]
    public void ChartBoostIleReklamCagrisiGitmez()
    {
        Host.Reset(Klasor, 1);
        Sahneler.Kaydet();
        Host.RegisterScene("Main", () =>
        {
            Sahneler.Ana();
            Nesne("AdsCenter").GetComponent<AdsCenter>().SdkNe = AdsCenter.AdSDKs.ChartBoost;
        });
        Host.LoadScene("Main");

        string cikti = Oyna("wait 0.2", "escape", "wait 0.5", "click 1.5 -1", "click -2.74 1.77", "click -2.74 1.77", "wait 0.2");
        Assert.NotNull(Parca<ChartbSC>("AdsGO"));
        Assert.Contains("scene game_1", Ekran());
        Assert.DoesNotContain("Ads:", cikti);
    }
}
