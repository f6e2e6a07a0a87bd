using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game in Main from a reset, with its own settings folder, and plays it with
/// the example's typed commands. A script exception printed by the engine fails the test.
/// </summary>
public abstract class OyunTesti : IDisposable
{
    /// <summary>Plays that score in a game's first round: game_1's kick, game_2's left throw, game_3's throw, game_4's serve.</summary>
    protected const string FutbolSutu = "drag -5 0 -6.5 -0.28", BasketAtisi = "drag -7 -3.5 -7.513 -4.91",
        HentbolAtisi = "drag -7 0 -8.5 -0.15", PlajServisi = "drag 8.8 -3 10 -4.2";

    protected readonly StringWriter Cikti = new StringWriter();
    protected readonly string Klasor = Directory.CreateTempSubdirectory().FullName;

    protected OyunTesti()
    {
        Host.Output = Cikti;
        Oyun.Baslat(Klasor, 1);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected string Oyna(params string[] komutlar)
    {
        int bas = Cikti.GetStringBuilder().Length;
        foreach (string komut in komutlar) { Assert.True(Oyun.Komut(komut), komut); }
        return Cikti.ToString().Substring(bas);
    }

    protected string Ekran() => Oyna("show");

    protected static GameObject Nesne(string ad) => GameObject.Find(ad);

    protected static Vector2 Yer(string ad) => Nesne(ad).transform.position;

    protected static T Parca<T>(string ad) => Nesne(ad).GetComponent<T>();

    public void Dispose()
    {
        Host.Output = Console.Out;
        Directory.Delete(Klasor, true);
        Assert.DoesNotContain("Exception", Cikti.ToString());
    }
}
