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
