/*
 * Checks how the scenes build menus, physics and decor, and how pause and its buttons act, through
 * the typed commands and helpers of OyunTesti. Each test opens a game by clicking its Main button
 * twice and waiting, then reads positions, components and printed output. Clicks use world
 * coordinates taken from the menu layouts in the scenes.
 */
using UnityEngine;
using Xunit;

/// <summary>Menus, pause and navigation, the play field and the decor, as the scenes build them.</summary>
public class SahaTestleri : OyunTesti
{
    [Fact]
    public void DuraklatmaDevamTekrarVeAnaMenu()
    {
        // Opens handball and scores with its first-round throw, so the later reset to 0 - 0 is
        // visible.
        Oyna("click 3.02 -2.38", "click 3.02 -2.38", "wait 0.5", HentbolAtisi, "wait 2");
        Assert.Contains("ScoreFont \"0 - 1\"", Ekran());

        Assert.Contains("menu menuPause", Oyna("escape", "wait 0.5", "show"));
        // Outside pause this click puts the ball back at (7, 0), so an unchanged ball shows that
        // the paused game ignores field input.
        Oyna("click -8.42 0", "wait 0.5");
        Assert.NotEqual(new Vector2(7, 0), Yer("Top"));
        Assert.Contains("menu none", Oyna("click 0 0.625", "wait 0.5", "show"));

        // The pause menu's button at 1.875 -1.25 restarts the match, like RePlay on the football
        // win menu.
        Assert.Contains("ScoreFont \"0 - 0\"", Oyna("escape", "wait 0.5", "click 1.875 -1.25", "wait 0.1", "show"));

        string cikti = Oyna("escape", "wait 0.5", "click -1.875 -1.25", "wait 0.1", "show");
        Assert.Contains("scene Main", cikti);
        Assert.Contains("Ads: banner shown", cikti);
    }

    [Fact]
    public void MenulerKameraAltindaBoyunaGoreVeKayarakAcilir()
    {
        Oyna("click -2.74 1.77", "click -2.74 1.77");
        // The array order is part of the rule, since the controller picks menus by index.
        GameObject[] menuler = Parca<MainKontrolr>("GameController").MenuLER;
        Assert.Equal(new[] { "menuExit", "menuWin", "menuPlayer", "menuPause" }, System.Array.ConvertAll(menuler, m => m.name));
        foreach (GameObject menu in menuler)
        {
            Assert.Same(Camera.main.transform, menu.transform.parent);
            Assert.Equal(1.25f, menu.transform.localScale.x);
        }

        // The player menu slides down from above the view, then closes by itself.
        Oyna("wait 0.3");
        // After 0.3 s the menu is still between its start above the view and its rest at y 0.
        Assert.InRange(Yer("menuPlayer").y, 0.5f, 9.5f);
        // Escape while the player menu is open does not open pause.
        Oyna("wait 0.3", "escape");
        Assert.Equal(0, Yer("menuPlayer").y);
        Assert.Contains("menu menuPlayer", Ekran());
        Assert.Contains("menu none", Oyna("wait 1.8", "show"));
        Assert.Contains("menu menuPause", Oyna("escape", "show"));
    }

    [Theory]
    [InlineData("-2.74 1.77", 0, 0, 5.8f)]
    [InlineData("3.04 1.67", -9.81f, 0, 12.5f)]
    [InlineData("3.02 -2.38", 0, -9.69f, 0)]
    [InlineData("-2.74 -2.38", -9.81f, -22.4f, 6.2f)]
    public void SahaninYercekimiVeDuvarlari(string buton, float yercekimi, float duvarX, float duvarY)
    {
        Oyna("click " + buton, "click " + buton, "wait 0.1");
        Assert.Equal(yercekimi, Physics2D.gravity.y);
        // A raycast with a zero direction returns the collider under the point, here a wall owned
        // by GameController.
        Assert.Equal("GameController", Physics2D.Raycast(new Vector2(duvarX, duvarY), Vector2.zero).collider.name);
    }

    [Fact]
    public void PlajdaYanTetikTopuDurdurur()
    {
        // A longer beach serve is stopped by the side trigger, leaving the ball near x -20 with no
        // sideways speed.
        Oyna("click -2.74 -2.38", "click -2.74 -2.38", "wait 0.5", "drag 8.8 -3 11.5 -4.5", "wait 3");
        Assert.InRange(Yer("Top").x, -21f, -20f);
        Assert.Equal(0, Parca<Rigidbody2D>("Top").velocity.x);
    }

    [Fact]
    public void HizliTopZemindenGecmez()
    {
        // A fast upward serve must come back down without falling through the ground.
        Oyna("click -2.74 -2.38", "click -2.74 -2.38", "wait 0.5", "drag 8.98 -3.92 5.52 5.82", "wait 3");
        Assert.InRange(Yer("Top").y, -6f, 20f);
        Assert.NotNull(Nesne("PlayTamam"));
    }

    [Fact]
    public void BulutNoktaliCizgiVeParcacikKatmani()
    {
        Oyna("wait 1");
        Assert.Equal(2.3f, Yer("Bulut").x, 2);
        Assert.Equal("Oyun", Parca<Renderer>("Parcacik").sortingLayerName);
        Assert.Equal(5, Parca<Renderer>("Parcacik").sortingOrder);

        // Past x 14 the cloud starts again from x -14 at its own height.
        Oyna("wait 40");
        Assert.InRange(Yer("Bulut").x, -14f, -13.5f);
        Assert.Equal(3.3f, Yer("Bulut").y);

        Oyna("click -2.74 1.77", "click -2.74 1.77", "wait 0.1");
        Transform noktalar = Nesne("NoktaLar").transform;
        // Sixteen dots from y -4.5 to 4.5 give 15 gaps of 0.6, so n_1 sits at -3.9.
        Assert.Equal(16, noktalar.childCount);
        Assert.Equal(new Vector2(3.95f, -4.5f), Yer("nokta"));
        Assert.Equal(new Vector2(3.95f, 4.5f), Yer("n_15"));
        Assert.Equal(new Vector2(3.95f, -3.9f), Yer("n_1"));
    }
}
